/*
 * Checks the meeting countdown module, started with its upcoming-minutes parameter. Each test sets
 * meeting times, as minutes after midnight or minutes left, then TOD$, the processor time as year,
 * month, day, hour, minute and second, and reads the countdowns, the hours-and-minutes or
 * minutes-only flags and whether the room is reserved or available.
 */
using System.Diagnostics;
using Crestron.Logos.SplusObjects;
using CrestronModule_FUSION_SSI_NEXT_MEETING_COUNTDOWN_TIMER_V1_0_0;

namespace Modules.Tests;

public class NextMeetingCountdownTimerTests
{
    static ModuleRun Start()
    {
        var run = new ModuleRun(new CrestronModuleClass_FUSION_SSI_NEXT_MEETING_COUNTDOWN_TIMER_V1_0_0("S-1", "1", CrestronStringEncoding.eEncodingASCII), "UP_COMMING_SHOW_MINUTES=10");
        // Clearing drops start-up outputs, so Last and Values see only what the test causes.
        run.Clear();
        return run;
    }

    [Fact]
    public void NextMeetingOnlyCountsDownToItsStart()
    {
        var run = Start();
        // 630 is 10:30 and TOD$ gives 09:15, 555 minutes, so 75 minutes remain: 1 hour 15, shown
        // as hours and minutes.
        run.Set("NEXT_MEETING_MINUTES_START_TIME_FB", 630);
        run.Set("TOD$", "20261210091500");
        Assert.Equal("1", run.Last("COUNTDOWN_HOURS"));
        Assert.Equal("15", run.Last("COUNTDOWN_MINUTES"));
        Assert.Equal("1", run.Last("SHOW_COUNTDOWN_HR_MIN"));
        Assert.Equal("0", run.Last("SHOW_COUNTDOWN_MIN_ONLY"));
        Assert.Equal("1", run.Last("AVAILABLE_FOR_NEXT"));
        Assert.Equal("0", run.Last("RESERVED_FOR_NEXT"));
        // At 17:00 the start has passed and both parts fall to 0.
        run.Set("TOD$", "20261210170000");
        Assert.Equal("0", run.Last("COUNTDOWN_HOURS"));
        Assert.Equal("0", run.Last("COUNTDOWN_MINUTES"));
    }

    [Fact]
    public void CurrentMeetingOnlyCountsDownItsRemainingTime()
    {
        var run = Start();
        // 45 minutes is under an hour, so hours stay 0 with the minutes-only flag; a current
        // meeting marks the room reserved.
        run.Set("CURRENT_MEETING_MINUTES_REMAINING_FB", 45);
        run.Set("TOD$", "20261210091500");
        Assert.Equal("0", run.Last("CURRENT_COUNTDOWN_HOURS"));
        Assert.Equal("45", run.Last("CURRENT_COUNTDOWN_MINUTES"));
        Assert.Equal("1", run.Last("SHOW_CURRENT_COUNTDOWN_MIN_ONLY"));
        Assert.Equal("1", run.Last("RESERVED_FOR_NEXT"));
        Assert.Equal("0", run.Last("AVAILABLE_FOR_NEXT"));
    }

    [Fact]
    public void CountdownsOfAnHourOrMoreShowHoursAndShorterOnesMinutesOnly()
    {
        var run = Start();
        run.Set("CURRENT_MEETING_MINUTES_REMAINING_FB", 75);
        run.Set("TOD$", "20261210091500");
        Assert.Equal("1", run.Last("CURRENT_COUNTDOWN_HOURS"));
        Assert.Equal("15", run.Last("CURRENT_COUNTDOWN_MINUTES"));
        Assert.Equal("1", run.Last("SHOW_CURRENT_COUNTDOWN_HR_MIN"));
        run.Set("CURRENT_MEETING_MINUTES_REMAINING_FB", 0);
        // With no current meeting, 600 is 10:00, 45 minutes after 09:15, so minutes only.
        run.Set("NEXT_MEETING_MINUTES_START_TIME_FB", 600);
        run.Set("TOD$", "20261210091500");
        Assert.Equal("45", run.Last("COUNTDOWN_MINUTES"));
        Assert.Equal("1", run.Last("SHOW_COUNTDOWN_MIN_ONLY"));
        Assert.Equal("0", run.Last("SHOW_COUNTDOWN_HR_MIN"));
    }

    [Fact]
    public void WithBothMeetingsNextUpShowsWithinTheUpcomingMinutes()
    {
        // The file exists only while this run starts, so no other test starts with it.
        Directory.CreateDirectory("NVRAM");
        File.WriteAllText("NVRAM/Parameters.txt", "<Paramaters><Next-Meeting-Info-In-Current-Meeting>0</Next-Meeting-Info-In-Current-Meeting><Remaining-Time-Next-Meeting-Message>10</Remaining-Time-Next-Meeting-Message></Paramaters>");
        var run = Start();
        File.Delete("NVRAM/Parameters.txt");
        run.Set("NEXT_MEETING_MINUTES_START_TIME_FB", 630);
        run.Set("CURRENT_MEETING_MINUTES_REMAINING_FB", 11);
        run.Set("TOD$", "20261210094900");
        Assert.Equal("11", run.Last("CURRENT_COUNTDOWN_MINUTES"));
        Assert.Equal("0", run.Last("SHOW_NEXT_UP"));
        Assert.Equal("0", run.Last("ENABLE_INFO_MESSAGE_FIELD"));
        // At 11 minutes left the next meeting is not shown, at 10 it is; 10 is what both the
        // parameter and the file set.
        run.Set("CURRENT_MEETING_MINUTES_REMAINING_FB", 10);
        run.Set("TOD$", "20261210095000");
        Assert.Equal("10", run.Last("CURRENT_COUNTDOWN_MINUTES"));
        Assert.Equal("1", run.Last("SHOW_NEXT_UP"));
        Assert.Equal("1", run.Last("ENABLE_INFO_MESSAGE_FIELD"));
        Assert.Equal("1", run.Last("RESERVED_FOR_NEXT"));
    }

    [Fact]
    public void NoMeetingsFreeTheRoomAfterTenSecondsUnlessAMeetingComes()
    {
        var empty = Start();
        // Both modules get TOD$ in the same second; only the empty one sets
        // AVAILABLE_FOR_REST_OF_DAY, 9.5 to 12 seconds after the clock starts.
        var booked = Start();
        var clock = Stopwatch.StartNew();
        empty.Set("TOD$", "20261210091500");
        booked.Set("TOD$", "20261210091500");
        Assert.Equal("0", empty.Last("AVAILABLE_FOR_NEXT"));
        Assert.Empty(empty.Values("AVAILABLE_FOR_REST_OF_DAY"));
        booked.Set("NEXT_MEETING_MINUTES_START_TIME_FB", 630);
        booked.Set("TOD$", "20261210091600");
        Assert.True(empty.WaitFor("AVAILABLE_FOR_REST_OF_DAY", "1", 12));
        Assert.InRange(clock.Elapsed.TotalSeconds, 9.5, 12);
        // The extra half second gives any timer in the booked module time to fire before its
        // outputs are checked.
        Thread.Sleep(500);
        Assert.DoesNotContain("1", booked.Values("AVAILABLE_FOR_REST_OF_DAY"));
    }
}
