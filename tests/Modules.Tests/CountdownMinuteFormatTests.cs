/*
 * Checks the minute-countdown text module, started with its prefix parameter: a minute count gives
 * the prefix with the minutes, and zero gives text only once USENOWTEXT is on.
 */
using Crestron.Logos.SplusObjects;
using UserModule_COUNTDOWNMINUTEFORMAT;

namespace Modules.Tests;

public class CountdownMinuteFormatTests
{
    static ModuleRun Start() => new(new UserModuleClass_COUNTDOWNMINUTEFORMAT("S-1", "1", CrestronStringEncoding.eEncodingASCII), "TEXTPREFIX=Board Meeting");

    [Fact]
    public void MinutesLeftAreFormattedWithThePrefix()
    {
        var run = Start();
        run.Set("MINUTES", 5);
        Assert.Equal(new[] { "Board Meeting In 5 Minutes" }, run.Values("FORMATEDTEXT$"));
    }

    [Fact]
    public void ZeroMinutesShowsNowTextOnlyWhenAskedFor()
    {
        var run = Start();
        run.Set("MINUTES", 0);
        // Zero with USENOWTEXT off writes no output at all, not an empty string.
        Assert.Empty(run.Values("FORMATEDTEXT$"));
        run.Set("USENOWTEXT", 1);
        run.Set("MINUTES", 0);
        Assert.Equal(new[] { "Next meeting begins Now" }, run.Values("FORMATEDTEXT$"));
    }
}
