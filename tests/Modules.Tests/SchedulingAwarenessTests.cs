/*
 * Checks the scheduling module by playing the other side of its XML exchange: each test sets the
 * shared clock, starts the module with its parameters, presses its inputs, reads the query lines
 * it writes and feeds replies back. Queries go out one XML line per output, so tests wait for a
 * closing tag before answering and find request IDs on single lines. Pulses and timed outputs are
 * awaited with WaitFor.
 */
using Crestron.Logos.SplusObjects;
using CrestronModule_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0;

namespace Modules.Tests;

public class SchedulingAwarenessTests
{
    /// <summary>
    /// At 09:30 these three meetings, 09:00 to 10:00, 10:30 to 11:00 and 13:00 to 14:00, are the
    /// current, next and third; the actions checked name the RVMeetingID.
    /// </summary>
    const string Events =
        "<Event><MeetingID>M1</MeetingID><RVMeetingID>RV1</RVMeetingID><dtStart>2026-12-10T09:00:00</dtStart><dtEnd>2026-12-10T10:00:00</dtEnd><Subject>Standup</Subject><Organizer>Ann</Organizer></Event>" +
        "<Event><MeetingID>M2</MeetingID><RVMeetingID>RV2</RVMeetingID><dtStart>2026-12-10T10:30:00</dtStart><dtEnd>2026-12-10T11:00:00</dtEnd><Subject>Review</Subject><Organizer>Bob</Organizer></Event>" +
        "<Event><MeetingID>M3</MeetingID><RVMeetingID>RV3</RVMeetingID><dtStart>2026-12-10T13:00:00</dtStart><dtEnd>2026-12-10T14:00:00</dtEnd><Subject>Planning</Subject><Organizer>Cy</Organizer></Event>";

    /// <summary>
    /// Wraps events in a schedule reply with the given RequestID; GetSchedule answers with
    /// Workday1, and the push test uses other IDs.
    /// </summary>
    static string Reply(string requestId, string events) =>
        $"<ScheduleResponse><RequestID>{requestId}</RequestID><RoomID>R1</RoomID><RoomName>Board Room</RoomName>{events}</ScheduleResponse>";

    static ModuleRun Start(int hour, int minute, params string[] settings)
    {
        // The clock is static and shared by all modules, so each test sets it before building its
        // module.
        SplusObject.SetClock(new DateTime(2026, 12, 10, hour, minute, 0));
        return new ModuleRun(new CrestronModuleClass_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0("S-1", "1", CrestronStringEncoding.eEncodingASCII), settings);
    }

    // Asks for the schedule and answers it, as Fusion would.
    static void GetSchedule(ModuleRun run, string events = Events)
    {
        // A rise then a fall, as a button press; the request is complete only once its closing tag
        // has been written.
        run.Set("GET_SCHEDULE_B", 1);
        run.Set("GET_SCHEDULE_B", 0);
        Assert.True(run.WaitFor("SCHEDULE_QUERY_TX$", "</RequestSchedule>"));
        run.Set("SCHEDULE_RESPONSE_RX$", Reply("Workday1", events));
    }

    static string ExtendRequestId(ModuleRun run) =>
        run.Values("ACTION_QUERY_TX$").Last(line => line.StartsWith("MeetingExtend")).Replace("</RequestID>", "");

    [Fact]
    public void GetScheduleShowsCurrentNextAndThirdMeeting()
    {
        var run = Start(9, 30);
        run.Set("GET_SCHEDULE_B", 1);
        Assert.Equal("1", run.Last("GET_SCHEDULE_BUSY_FB"));
        run.Set("GET_SCHEDULE_B", 0);
        // A second rise while busy must not send another request; after a pause, exactly one
        // opening tag has been written.
        run.Set("GET_SCHEDULE_B", 1);
        Assert.True(run.WaitFor("SCHEDULE_QUERY_TX$", "</RequestSchedule>"));
        Thread.Sleep(300);
        Assert.Single(run.Values("SCHEDULE_QUERY_TX$"), "<RequestSchedule>");
        // The query asks from midnight of the clock's day.
        Assert.Contains("<Start>2026-12-10T00:00:00</Start>", run.Values("SCHEDULE_QUERY_TX$"));

        run.Set("SCHEDULE_RESPONSE_RX$", Reply("Workday1", Events));
        Assert.Equal("Board Room", run.Last("ROOM_NAME_TXT$"));
        Assert.Equal("Standup", run.Last("CURRENT_MEETING_SUBJECT_TXT$"));
        Assert.Equal("9:00 AM - 10:00 AM", run.Last("CURRENT_MEETING_FORMATTED_TIME_TXT$"));
        // At 09:30 the 10:00 end is 30 minutes away, and Review's 10:30 start is 630 minutes after
        // midnight.
        Assert.Equal("00:30", run.Last("CURRENT_MEETING_TIME_REMAINING_TXT$"));
        Assert.Equal("1", run.Last("MEETING_IN_PROGRESS_FB"));
        Assert.Equal("Review", run.Last("NEXT_MEETING_SUBJECT_TXT$"));
        Assert.Equal("630", run.Last("NEXT_MEETING_MINUTES_START_TIME_FB"));
        Assert.Equal("Planning", run.Last("THIRD_MEETING_SUBJECT_TXT$"));
        Assert.Equal("1:00 PM - 2:00 PM", run.Last("THIRD_MEETING_FORMATTED_TIME_TXT$"));
        // Ending 15 or 30 minutes later, at 10:15 or 10:30, does not pass Review's start; 60
        // minutes, to 11:00, would, so it is not allowed.
        Assert.Equal("1", run.Last("ALLOW_EXTEND_MEETING_15_MINUTES_FB"));
        Assert.Equal("1", run.Last("ALLOW_EXTEND_MEETING_30_MINUTES_FB"));
        Assert.Equal("0", run.Last("ALLOW_EXTEND_MEETING_60_MINUTES_FB"));
        Assert.Equal("0", run.Last("GET_SCHEDULE_BUSY_FB"));
    }

    [Fact]
    public void AReplyWithoutEventsBlanksTheMeetings()
    {
        var run = Start(9, 30);
        GetSchedule(run);
        GetSchedule(run, "");
        // A reply with no events writes a single space to each subject, not an empty string.
        Assert.Equal(" ", run.Last("CURRENT_MEETING_SUBJECT_TXT$"));
        Assert.Equal(" ", run.Last("NEXT_MEETING_SUBJECT_TXT$"));
        Assert.Equal(" ", run.Last("THIRD_MEETING_SUBJECT_TXT$"));
        Assert.Equal("0", run.Last("MEETING_IN_PROGRESS_FB"));
        Assert.Equal("0", run.Last("ALLOW_EXTEND_MEETING_15_MINUTES_FB"));
    }

    [Fact]
    public void RoomOnlineRegistersForPushThenAsksForTheSchedule()
    {
        // With push allowed, room online sends the registration action first, before any schedule
        // request.
        var run = Start(9, 30, "ALLOWPUSHREGISTRATION=1");
        run.Set("ROOM_ONLINE_HELD", 1);
        Assert.True(run.WaitFor("ACTION_QUERY_TX$", "</RequestAction>"));
        Assert.Contains("<ActionID>RegisterPushModel</ActionID>", run.Values("ACTION_QUERY_TX$"));
        Assert.Contains("<Parameter ID=\"Start\" Value=\"2026-12-10T00:00:00\" />", run.Values("ACTION_QUERY_TX$"));
        Assert.Empty(run.Values("SCHEDULE_QUERY_TX$"));

        // The second line of the action query is the RequestID line; its tags are stripped to
        // answer with the same ID.
        var requestId = run.Values("ACTION_QUERY_TX$")[1].Replace("<RequestID>", "").Replace("</RequestID>", "");
        run.Set("ACTION_RESPONSE_RX$", $"<ActionResponse><RequestID>{requestId}</RequestID><ActionID>RegisterPushModel</ActionID><Parameters><Parameter ID=\"Registered\" Value=\"1\" /></Parameters></ActionResponse>");
        Assert.Equal("1", run.Last("ROOM_PUSH_REGISTERED_FB"));
        Assert.True(run.WaitFor("SCHEDULE_QUERY_TX$", "</RequestSchedule>"));
        run.Set("ROOM_ONLINE_HELD", 0);
        Assert.Equal("0", run.Last("ROOM_PUSH_REGISTERED_FB"));
    }

    [Fact]
    public void RoomOnlineWithoutPushAsksForTheScheduleAtOnce()
    {
        var run = Start(9, 30);
        run.Set("ROOM_ONLINE_HELD", 1);
        Assert.True(run.WaitFor("SCHEDULE_QUERY_TX$", "</RequestSchedule>"));
        Assert.Empty(run.Values("ACTION_QUERY_TX$"));
    }

    [Fact]
    public void ARegistrationRefusedLeavesTheRoomUnregisteredAndGoesOn()
    {
        var run = Start(9, 30, "ALLOWPUSHREGISTRATION=1");
        run.Set("ROOM_ONLINE_HELD", 1);
        Assert.True(run.WaitFor("ACTION_QUERY_TX$", "</RequestAction>"));
        run.Set("ACTION_RESPONSE_RX$", "<ActionResponse><RequestID>ActionRegisterPush00042</RequestID><ActionID>RegisterPushModel</ActionID><Parameters><Parameter ID=\"Registered\" Value=\"0\" /></Parameters></ActionResponse>");
        Assert.True(run.WaitFor("SCHEDULE_QUERY_TX$", "</RequestSchedule>"));
        Assert.DoesNotContain("1", run.Values("ROOM_PUSH_REGISTERED_FB"));
    }

    [Theory]
    [InlineData("Push00042")]
    [InlineData("RVRequest")]
    public void APushNotificationAsksForTheScheduleAgain(string requestId)
    {
        var run = Start(9, 30);
        GetSchedule(run);
        // Clearing first means any busy flag, query or meeting flag seen afterwards comes from the
        // unasked reply alone.
        run.Clear();
        run.Set("SCHEDULE_RESPONSE_RX$", Reply(requestId, ""));
        Assert.True(run.WaitFor("GET_SCHEDULE_BUSY_FB", "1"));
        Assert.True(run.WaitFor("SCHEDULE_QUERY_TX$", "</RequestSchedule>"));
        // The reply carried no events, yet MEETING_IN_PROGRESS_FB is never written, so it was not
        // applied as the schedule.
        Assert.Empty(run.Values("MEETING_IN_PROGRESS_FB"));
    }

    [Fact]
    public void ExtendAsksForTheNewEndAndIsRefusedWhileBusyOrNotAllowed()
    {
        var run = Start(9, 30);
        GetSchedule(run);
        // Ending 60 minutes later would run past Review at 10:30, so the press is ignored and busy
        // is never written.
        run.Set("EXTEND_MEETING_60_MINUTES_B", 1);
        Assert.Empty(run.Values("EXTEND_MEETING_BUSY_FB"));
        run.Set("EXTEND_MEETING_15_MINUTES_B", 1);
        Assert.Equal("1", run.Last("EXTEND_MEETING_BUSY_FB"));
        Assert.True(run.WaitFor("ACTION_QUERY_TX$", "</RequestAction>"));
        Assert.Contains("<Parameter ID=\"MeetingID\" Value=\"RV1\" />", run.Values("ACTION_QUERY_TX$"));
        // RV1 is Standup's RVMeetingID, and EndTime 45 is the minutes from 09:30 to the new 10:15
        // end.
        Assert.Contains("<Parameter ID=\"EndTime\" Value=\"45\" />", run.Values("ACTION_QUERY_TX$"));
        // A second extend while the first is unanswered sends nothing; with no answer at all, busy
        // clears by itself within 35 seconds.
        run.Set("EXTEND_MEETING_30_MINUTES_B", 1);
        Thread.Sleep(300);
        Assert.Single(run.Values("ACTION_QUERY_TX$"), "<RequestAction>");
        Assert.True(run.WaitFor("EXTEND_MEETING_BUSY_FB", "0", 35));
    }

    [Fact]
    public void EndCurrentMeetingAsksForEndTimeZero()
    {
        var run = Start(9, 30);
        GetSchedule(run);
        run.Set("END_CURRENT_MEETING", 1);
        Assert.True(run.WaitFor("ACTION_QUERY_TX$", "</RequestAction>"));
        Assert.Contains("<Parameter ID=\"MeetingID\" Value=\"RV1\" />", run.Values("ACTION_QUERY_TX$"));
        Assert.Contains("<Parameter ID=\"EndTime\" Value=\"0\" />", run.Values("ACTION_QUERY_TX$"));
    }

    [Fact]
    public void AnswersToAnExtendPulseSuccessOrErrorAndOthersChangeNothing()
    {
        var run = Start(9, 30);
        GetSchedule(run);
        run.Set("EXTEND_MEETING_15_MINUTES_B", 1);
        Assert.True(run.WaitFor("ACTION_QUERY_TX$", "</RequestAction>"));
        var requestId = ExtendRequestId(run);
        run.Clear();
        // An answer whose RequestID is not the one sent changes no pulse and no registration flag.
        run.Set("ACTION_RESPONSE_RX$", "<ActionResponse><RequestID>MeetingExtend99999</RequestID><ActionID>MeetingChange</ActionID></ActionResponse>");
        Thread.Sleep(300);
        Assert.Empty(run.Values("EXTEND_MEETING_SUCCESS_PULSE").Concat(run.Values("EXTEND_MEETING_ERROR_PULSE")).Concat(run.Values("ROOM_PUSH_REGISTERED_FB")));

        // A reply with the matching ID and no Errors pulses success high then low.
        run.Set("ACTION_RESPONSE_RX$", $"<ActionResponse><RequestID>{requestId}</RequestID><ActionID>MeetingChange</ActionID><Parameters><Parameter ID=\"MeetingID\" Value=\"RV1\" /></Parameters></ActionResponse>");
        Assert.True(run.WaitFor("EXTEND_MEETING_SUCCESS_PULSE", "0"));
        Assert.Equal(new[] { "1", "0" }, run.Values("EXTEND_MEETING_SUCCESS_PULSE"));
        Assert.Empty(run.Values("EXTEND_MEETING_ERROR_PULSE"));

        run.Set("ACTION_RESPONSE_RX$", $"<ActionResponse><RequestID>{requestId}</RequestID><ActionID>MeetingChange</ActionID><Errors><Error>Conflict</Error></Errors></ActionResponse>");
        Assert.True(run.WaitFor("EXTEND_MEETING_ERROR_PULSE", "0"));
        Assert.Equal(new[] { "1", "0" }, run.Values("EXTEND_MEETING_ERROR_PULSE"));
        // An Errors block pulses error instead, and success is not pulsed again.
        Assert.Equal(new[] { "1", "0" }, run.Values("EXTEND_MEETING_SUCCESS_PULSE"));
    }

    [Fact]
    public void ANoShowMeetingIsDeclinedUnlessTheRoomIsOccupied()
    {
        // At 09:10 Standup, which began at 09:00, has gone 10 minutes, the no-show limit set here,
        // so an empty room declines it.
        var empty = Start(9, 10, "DECLINEFORNOSHOWMINUTES=10");
        empty.Set("ENABLE_DECLINE_FOR_NO_SHOW_HELD", 1);
        GetSchedule(empty);
        Assert.True(empty.WaitFor("ACTION_QUERY_TX$", "</RequestAction>"));
        Assert.Contains("<Parameter ID=\"MeetingID\" Value=\"RV1\" />", empty.Values("ACTION_QUERY_TX$"));
        Assert.Contains("<Parameter ID=\"EndTime\" Value=\"0\" />", empty.Values("ACTION_QUERY_TX$"));

        var occupied = Start(9, 10, "DECLINEFORNOSHOWMINUTES=10");
        occupied.Set("ENABLE_DECLINE_FOR_NO_SHOW_HELD", 1);
        // Occupancy stops the decline, so no action is sent.
        occupied.Set("ROOM_OCCUPIED_HELD", 1);
        GetSchedule(occupied);
        Thread.Sleep(300);
        Assert.Empty(occupied.Values("ACTION_QUERY_TX$"));
    }
}
