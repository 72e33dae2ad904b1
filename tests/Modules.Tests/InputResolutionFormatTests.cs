/*
 * Checks the resolution text module, started with its no-source text: with sync, width and height
 * form the text, with the rate in hertz added when one is set, and a missing side gives Invalid
 * Resolution; losing sync gives the no-source text.
 */
using Crestron.Logos.SplusObjects;
using UserModule_FUSION_SSI_INPUT_RESOLUTION_FORMAT;

namespace Modules.Tests;

public class InputResolutionFormatTests
{
    static ModuleRun Start() => new(new UserModuleClass_FUSION_SSI_INPUT_RESOLUTION_FORMAT("S-1", "1", CrestronStringEncoding.eEncodingASCII), "NO_SOURCE_TXT=No Source");

    [Fact]
    public void StartUpWithoutSyncShowsTheNoSourceText()
    {
        var run = Start();
        // Start-up writes nothing at once; the no-source text comes later, so WaitFor polls for
        // it.
        Assert.Empty(run.Values("RESOLUTION"));
        Assert.True(run.WaitFor("RESOLUTION", "No Source"));
    }

    [Fact]
    public void SizeAndRateFormTheResolutionAndAMissingSideIsInvalid()
    {
        var run = Start();
        run.Set("SYNC_DETECTED", 1);
        run.Set("FRAMES_PER_SECOND", 60);
        run.Set("HORIZONTAL", 1920);
        Assert.Equal("Invalid Resolution", run.Last("RESOLUTION"));
        run.Set("VERTICAL", 1080);
        Assert.Equal("1920X1080@60Hz", run.Last("RESOLUTION"));
        run.Set("FRAMES_PER_SECOND", 50);
        Assert.Equal("1920X1080@50Hz", run.Last("RESOLUTION"));
        // A width set back to 0 counts as missing.
        run.Set("HORIZONTAL", 0);
        Assert.Equal("Invalid Resolution", run.Last("RESOLUTION"));
    }

    [Fact]
    public void NoRateLeavesOutHertzAndLostSyncShowsTheNoSourceText()
    {
        var run = Start();
        run.Set("SYNC_DETECTED", 1);
        run.Set("HORIZONTAL", 1280);
        run.Set("VERTICAL", 720);
        Assert.Equal("1280X720", run.Last("RESOLUTION"));
        run.Set("SYNC_DETECTED", 0);
        Assert.Equal("No Source", run.Last("RESOLUTION"));
    }
}
