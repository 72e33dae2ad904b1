/*
 * Declares the port numbers, port fields, module-wide state and date helpers for a room-scheduling
 * module built on the Crestron SplusObject runtime. The constants number the ports within each
 * kind starting from zero, except that the analog outputs continue the serial output range and the
 * two parameters sit at 10 and 11. Fields with matching names hold the input, output and parameter
 * ports themselves. Global strings and numbers hold a room name, three meeting slots (current,
 * next and third), request ids, counters and flags; as members of a partial class they are visible
 * to every part of the class. FNTHISYEARISLEAPYEAR and FNGETNEXTDATE both read the controller
 * clock, and FNGETNEXTDATE advances today's date by one day using the G_NMONTHDATES table.
 * FNCREATEREQUESTID turns the hundredths-of-a-second counter into a short id string.
 */
using Crestron.Logos.SplusObjects;

namespace CrestronModule_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0
{
    public partial class CrestronModuleClass_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0 : Crestron.Logos.SplusObjects.SplusObject
    {
        #region Constants

        /// <summary>
        /// Digital input numbers run from 0 through 8, in the same order as the DigitalInput fields
        /// declared further down.
        /// </summary>
        private const uint ROOM_ONLINE_HELD__DigitalInput__ = 0;
        private const uint GET_SCHEDULE_B__DigitalInput__ = 1;
        private const uint ROOM_OCCUPIED_HELD__DigitalInput__ = 2;
        private const uint ENABLE_DECLINE_FOR_NO_SHOW_HELD__DigitalInput__ = 3;
        private const uint ENABLE_PUSH_REGISTRATION_HELD__DigitalInput__ = 4;
        private const uint END_CURRENT_MEETING__DigitalInput__ = 5;
        private const uint EXTEND_MEETING_15_MINUTES_B__DigitalInput__ = 6;
        private const uint EXTEND_MEETING_30_MINUTES_B__DigitalInput__ = 7;
        private const uint EXTEND_MEETING_60_MINUTES_B__DigitalInput__ = 8;
        /// <summary>
        /// The two serial inputs are numbered 0 and 1 in their own range, separate from the digital
        /// inputs that also start at 0.
        /// </summary>
        private const uint SCHEDULE_RESPONSE_RX__DOLLAR____AnalogSerialInput__ = 0;
        private const uint ACTION_RESPONSE_RX__DOLLAR____AnalogSerialInput__ = 1;
        /// <summary>
        /// Digital output numbers run from 0 through 8, again in a range separate from the digital
        /// inputs.
        /// </summary>
        private const uint GET_SCHEDULE_BUSY_FB__DigitalOutput__ = 0;
        private const uint MEETING_IN_PROGRESS_FB__DigitalOutput__ = 1;
        private const uint ROOM_PUSH_REGISTERED_FB__DigitalOutput__ = 2;
        private const uint EXTEND_MEETING_BUSY_FB__DigitalOutput__ = 3;
        private const uint ALLOW_EXTEND_MEETING_15_MINUTES_FB__DigitalOutput__ = 4;
        private const uint ALLOW_EXTEND_MEETING_30_MINUTES_FB__DigitalOutput__ = 5;
        private const uint ALLOW_EXTEND_MEETING_60_MINUTES_FB__DigitalOutput__ = 6;
        private const uint EXTEND_MEETING_SUCCESS_PULSE__DigitalOutput__ = 7;
        private const uint EXTEND_MEETING_ERROR_PULSE__DigitalOutput__ = 8;
        /// <summary>
        /// Serial outputs take 0 through 21: two query strings and the room name, then seven
        /// current-meeting fields (the only slot with a time-remaining entry), then six each for
        /// the next and third meetings.
        /// </summary>
        private const uint SCHEDULE_QUERY_TX__DOLLAR____AnalogSerialOutput__ = 0;
        private const uint ACTION_QUERY_TX__DOLLAR____AnalogSerialOutput__ = 1;
        private const uint ROOM_NAME_TXT__DOLLAR____AnalogSerialOutput__ = 2;
        private const uint CURRENT_MEETING_SUBJECT_TXT__DOLLAR____AnalogSerialOutput__ = 3;
        private const uint CURRENT_MEETING_ORGANIZER_TXT__DOLLAR____AnalogSerialOutput__ = 4;
        private const uint CURRENT_MEETING_START_TIME_TXT__DOLLAR____AnalogSerialOutput__ = 5;
        private const uint CURRENT_MEETING_END_TIME_TXT__DOLLAR____AnalogSerialOutput__ = 6;
        private const uint CURRENT_MEETING_FORMATTED_TIME_TXT__DOLLAR____AnalogSerialOutput__ = 7;
        private const uint CURRENT_MEETING_TIME_REMAINING_TXT__DOLLAR____AnalogSerialOutput__ = 8;
        private const uint CURRENT_MEETING_RV_MEETING_ID_TXT__DOLLAR____AnalogSerialOutput__ = 9;
        private const uint NEXT_MEETING_SUBJECT_TXT__DOLLAR____AnalogSerialOutput__ = 10;
        private const uint NEXT_MEETING_ORGANIZER_TXT__DOLLAR____AnalogSerialOutput__ = 11;
        private const uint NEXT_MEETING_START_TIME_TXT__DOLLAR____AnalogSerialOutput__ = 12;
        private const uint NEXT_MEETING_END_TIME_TXT__DOLLAR____AnalogSerialOutput__ = 13;
        private const uint NEXT_MEETING_FORMATTED_TIME_TXT__DOLLAR____AnalogSerialOutput__ = 14;
        private const uint NEXT_MEETING_RV_MEETING_ID_TXT__DOLLAR____AnalogSerialOutput__ = 15;
        private const uint THIRD_MEETING_SUBJECT_TXT__DOLLAR____AnalogSerialOutput__ = 16;
        private const uint THIRD_MEETING_ORGANIZER_TXT__DOLLAR____AnalogSerialOutput__ = 17;
        private const uint THIRD_MEETING_START_TIME_TXT__DOLLAR____AnalogSerialOutput__ = 18;
        private const uint THIRD_MEETING_END_TIME_TXT__DOLLAR____AnalogSerialOutput__ = 19;
        private const uint THIRD_MEETING_FORMATTED_TIME_TXT__DOLLAR____AnalogSerialOutput__ = 20;
        private const uint THIRD_MEETING_RV_MEETING_ID_TXT__DOLLAR____AnalogSerialOutput__ = 21;
        /// <summary>
        /// Analog outputs continue the serial output numbering at 22 through 28 instead of
        /// restarting at 0. The shared AnalogSerialOutput suffix marks them as one numbered range
        /// together with the string outputs above.
        /// </summary>
        private const uint CURRENT_MEETING_MINUTES_START_TIME_FB__AnalogSerialOutput__ = 22;
        private const uint CURRENT_MEETING_MINUTES_END_TIME_FB__AnalogSerialOutput__ = 23;
        private const uint CURRENT_MEETING_MINUTES_REMAINING_FB__AnalogSerialOutput__ = 24;
        private const uint NEXT_MEETING_MINUTES_START_TIME_FB__AnalogSerialOutput__ = 25;
        private const uint NEXT_MEETING_MINUTES_END_TIME_FB__AnalogSerialOutput__ = 26;
        private const uint THIRD_MEETING_MINUTES_START_TIME_FB__AnalogSerialOutput__ = 27;
        private const uint THIRD_MEETING_MINUTES_END_TIME_FB__AnalogSerialOutput__ = 28;
        /// <summary>
        /// The two parameters are numbered 10 and 11, not 0 and 1, unlike every other group in this
        /// region.
        /// </summary>
        private const uint DECLINEFORNOSHOWMINUTES__Parameter__ = 10;
        private const uint ALLOWPUSHREGISTRATION__Parameter__ = 11;

        #endregion

        #region Inputs/Outputs

        /// <summary>
        /// Digital input ports. Each field has the same name as its constant minus the suffix,
        /// which is how a field pairs with its number.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput ROOM_ONLINE_HELD;
        Crestron.Logos.SplusObjects.DigitalInput GET_SCHEDULE_B;
        Crestron.Logos.SplusObjects.DigitalInput ROOM_OCCUPIED_HELD;
        Crestron.Logos.SplusObjects.DigitalInput ENABLE_DECLINE_FOR_NO_SHOW_HELD;
        Crestron.Logos.SplusObjects.DigitalInput ENABLE_PUSH_REGISTRATION_HELD;
        Crestron.Logos.SplusObjects.DigitalInput END_CURRENT_MEETING;
        Crestron.Logos.SplusObjects.DigitalInput EXTEND_MEETING_15_MINUTES_B;
        Crestron.Logos.SplusObjects.DigitalInput EXTEND_MEETING_30_MINUTES_B;
        Crestron.Logos.SplusObjects.DigitalInput EXTEND_MEETING_60_MINUTES_B;
        /// <summary>
        /// BufferInput ports for the two incoming serial streams, one for schedule responses and
        /// one for action responses.
        /// </summary>
        Crestron.Logos.SplusObjects.BufferInput SCHEDULE_RESPONSE_RX__DOLLAR__;
        Crestron.Logos.SplusObjects.BufferInput ACTION_RESPONSE_RX__DOLLAR__;
        /// <summary>
        /// Digital output ports: busy and state feedback, three allow-extend flags, and two pulse
        /// outputs for the success or error of an extend.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput GET_SCHEDULE_BUSY_FB;
        Crestron.Logos.SplusObjects.DigitalOutput MEETING_IN_PROGRESS_FB;
        Crestron.Logos.SplusObjects.DigitalOutput ROOM_PUSH_REGISTERED_FB;
        Crestron.Logos.SplusObjects.DigitalOutput EXTEND_MEETING_BUSY_FB;
        Crestron.Logos.SplusObjects.DigitalOutput ALLOW_EXTEND_MEETING_15_MINUTES_FB;
        Crestron.Logos.SplusObjects.DigitalOutput ALLOW_EXTEND_MEETING_30_MINUTES_FB;
        Crestron.Logos.SplusObjects.DigitalOutput ALLOW_EXTEND_MEETING_60_MINUTES_FB;
        Crestron.Logos.SplusObjects.DigitalOutput EXTEND_MEETING_SUCCESS_PULSE;
        Crestron.Logos.SplusObjects.DigitalOutput EXTEND_MEETING_ERROR_PULSE;
        /// <summary>
        /// String output ports, starting with the two outgoing query streams and followed by the
        /// room and per-meeting text, in the same order as their constants.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput SCHEDULE_QUERY_TX__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput ACTION_QUERY_TX__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput ROOM_NAME_TXT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput CURRENT_MEETING_SUBJECT_TXT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput CURRENT_MEETING_ORGANIZER_TXT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput CURRENT_MEETING_START_TIME_TXT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput CURRENT_MEETING_END_TIME_TXT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput CURRENT_MEETING_FORMATTED_TIME_TXT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput CURRENT_MEETING_TIME_REMAINING_TXT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput CURRENT_MEETING_RV_MEETING_ID_TXT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput NEXT_MEETING_SUBJECT_TXT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput NEXT_MEETING_ORGANIZER_TXT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput NEXT_MEETING_START_TIME_TXT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput NEXT_MEETING_END_TIME_TXT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput NEXT_MEETING_FORMATTED_TIME_TXT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput NEXT_MEETING_RV_MEETING_ID_TXT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput THIRD_MEETING_SUBJECT_TXT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput THIRD_MEETING_ORGANIZER_TXT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput THIRD_MEETING_START_TIME_TXT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput THIRD_MEETING_END_TIME_TXT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput THIRD_MEETING_FORMATTED_TIME_TXT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput THIRD_MEETING_RV_MEETING_ID_TXT__DOLLAR__;
        /// <summary>
        /// AnalogOutput ports for minute values. The current meeting has start, end and remaining;
        /// the next and third meetings have only start and end.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogOutput CURRENT_MEETING_MINUTES_START_TIME_FB;
        Crestron.Logos.SplusObjects.AnalogOutput CURRENT_MEETING_MINUTES_END_TIME_FB;
        Crestron.Logos.SplusObjects.AnalogOutput CURRENT_MEETING_MINUTES_REMAINING_FB;
        Crestron.Logos.SplusObjects.AnalogOutput NEXT_MEETING_MINUTES_START_TIME_FB;
        Crestron.Logos.SplusObjects.AnalogOutput NEXT_MEETING_MINUTES_END_TIME_FB;
        Crestron.Logos.SplusObjects.AnalogOutput THIRD_MEETING_MINUTES_START_TIME_FB;
        Crestron.Logos.SplusObjects.AnalogOutput THIRD_MEETING_MINUTES_END_TIME_FB;
        /// <summary>
        /// UShortParameter ports numbered 10 and 11 by the constants above.
        /// </summary>
        Crestron.Logos.SplusObjects.UShortParameter DECLINEFORNOSHOWMINUTES;
        Crestron.Logos.SplusObjects.UShortParameter ALLOWPUSHREGISTRATION;

        #endregion

        #region Global Variables

        /// <summary>
        /// Separate strings for a general request id and a meeting-extension request id, so each
        /// kind has its own holder.
        /// </summary>
        Crestron.Logos.SplusObjects.CrestronString G_SREQUESTID__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_SMEETINGEXTENDREQUESTID__DOLLAR__;
        /// <summary>
        /// Text fields grouped by meeting slot (current, next, third), in the same field order as
        /// the matching string outputs. Only the current slot has a time-remaining string.
        /// </summary>
        Crestron.Logos.SplusObjects.CrestronString G_SROOMNAME__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_CURRENTMEETINGSUBJECT__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_CURRENTMEETINGORGANIZER__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_CURRENTMEETINGSTARTTIME__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_CURRENTMEETINGENDTIME__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_CURRENTMEETINGFORMATTEDTIME__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_CURRENTMEETINGTIMEREMAINING__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_CURRENTMEETINGRVMEETINGID__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_NEXTMEETINGSUBJECT__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_NEXTMEETINGORGANIZER__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_NEXTMEETINGSTARTTIME__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_NEXTMEETINGENDTIME__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_NEXTMEETINGFORMATTEDTIME__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_NEXTMEETINGRVMEETINGID__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_THIRDMEETINGSUBJECT__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_THIRDMEETINGORGANIZER__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_THIRDMEETINGSTARTTIME__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_THIRDMEETINGENDTIME__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_THIRDMEETINGFORMATTEDTIME__DOLLAR__;
        Crestron.Logos.SplusObjects.CrestronString G_THIRDMEETINGRVMEETINGID__DOLLAR__;
        /// <summary>
        /// Numeric module state. Every ushort here starts at 0.
        /// </summary>
        ushort G_NWORKDAYOVERRIDE = 0;
        ushort G_NOVERRIDECOUNT = 0;
        ushort G_NSEMAPHORE1 = 0;
        ushort G_NSTARTUPBUSY = 0;
        ushort G_NLASTREQUESTID = 0;
        ushort G_NPUSHREGISTRATIONBUSY = 0;
        ushort G_NROOMONLINEBUSY = 0;
        ushort G_NSCHEDULEREQUESTBUSY = 0;
        ushort G_NNEWDAYSCHEDULEREQUESTED = 0;
        ushort G_NEVENTCOUNT = 0;
        ushort G_NOCCUPANCY = 0;
        ushort G_NCURRENTMEETINGENDTIME = 0;
        ushort G_NNEXTMEETINGSTARTTIME = 0;
        /// <summary>
        /// Days-per-month table read by FNGETNEXTDATE. It is indexed directly by month number 1 to
        /// 12, so it needs at least 13 elements, and index 0 is never read by that function.
        /// </summary>
        ushort[] G_NMONTHDATES;
        /// <summary>
        /// Like G_NMONTHDATES, this array and G_MSMEETINGINFO have no initializer here, so they are
        /// null until assigned.
        /// </summary>
        ushort[] G_NEXTENDMEETINGVALID;
        MEETINGSTRUCTURE[] G_MSMEETINGINFO;

        #endregion

        #region Delegates

        /// <summary>
        /// Delegate fields of the SplusObject WaitFunction type, one for each of four named waits.
        /// </summary>
        Crestron.Logos.SplusObjects.SplusObject.WaitFunction PUSHREGISTERWAIT_Callback;
        Crestron.Logos.SplusObjects.SplusObject.WaitFunction SCHEDULEGRABWAIT_Callback;
        Crestron.Logos.SplusObjects.SplusObject.WaitFunction SCHEDULEGRABWAIT2_Callback;
        Crestron.Logos.SplusObjects.SplusObject.WaitFunction EXTENDMEETINGWAIT_Callback;

        #endregion

        #region Functions

        /// <summary>
        /// Returns 1 when the current clock year is a Gregorian leap year and 0 otherwise. It
        /// applies the divisible-by-4 rule first and falls back to the century rule. GetYearNum is
        /// read fresh in every comparison rather than stored once.
        /// </summary>
        ushort FNTHISYEARISLEAPYEAR(Crestron.Logos.SplusObjects.SplusExecutionContext __context__)
        {
            // Starts at 0. Every branch below sets it explicitly, so the starting value is never
            // what gets returned.
            ushort NRESULT = 0;

            __context__.SourceCodeLine = 245;
            // First test: divisible by 4 and not by 100. For example, 2024 mod 4 = 0 and 2024 mod
            // 100 = 24, so the result is 1. The nested BoolToInt and TestForTrue calls amount to a
            // plain logical AND of the two comparisons.
            if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(Crestron.Logos.SplusLibrary.Functions.BoolToInt(Crestron.Logos.SplusLibrary.Functions.TestForTrue(Crestron.Logos.SplusLibrary.Functions.BoolToInt(Mod(Crestron.Logos.SplusLibrary.Functions.GetYearNum(), 4) == 0)) && Crestron.Logos.SplusLibrary.Functions.TestForTrue(Crestron.Logos.SplusLibrary.Functions.BoolToInt( !(Mod(Crestron.Logos.SplusLibrary.Functions.GetYearNum(), 100) == 0))))))
            {
                __context__.SourceCodeLine = 247;
                NRESULT = (ushort) (1);
            }
            else
            {
                __context__.SourceCodeLine = 249;
                // Reached for years not divisible by 4 and for century years. A century year
                // counts only if it is also divisible by 400: 2000 gives 1, while 1900 gives 0
                // because 1900 mod 400 = 300. A year like 2023 fails both halves of this test and
                // also gives 0.
                if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(Crestron.Logos.SplusLibrary.Functions.BoolToInt(Crestron.Logos.SplusLibrary.Functions.TestForTrue(Crestron.Logos.SplusLibrary.Functions.BoolToInt(Mod(Crestron.Logos.SplusLibrary.Functions.GetYearNum(), 100) == 0)) && Crestron.Logos.SplusLibrary.Functions.TestForTrue(Crestron.Logos.SplusLibrary.Functions.BoolToInt(Mod(Crestron.Logos.SplusLibrary.Functions.GetYearNum(), 400) == 0)))))
                {
                    __context__.SourceCodeLine = 251;
                    NRESULT = (ushort) (1);
                }
                else
                {
                    __context__.SourceCodeLine = 255;
                    NRESULT = (ushort) (0);
                }
                
            }
            
            __context__.SourceCodeLine = 257;
            // The value is always exactly 1 or 0.
            return (ushort) (NRESULT);
            
        }
        
        /// <summary>
        /// Builds a request id from GetHSeconds, the controller's hundredths-of-a-second counter.
        /// The result depends only on the counter value at the moment of the call.
        /// </summary>
        Crestron.Logos.SplusObjects.CrestronString FNCREATEREQUESTID (  SplusExecutionContext __context__ ) 
            { 
            Crestron.Logos.SplusObjects.CrestronString SRESULT;
            // Capacity of 10 characters, which is more than the five-digit pad below needs.
            SRESULT  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 10, this );
            
            
            __context__.SourceCodeLine = 264;
            // The counter is cast to short and formatted with d5, which zero-pads to at least five
            // digits. For example, a counter value of 42 gives 00042 and 12345 gives 12345.
            MakeString( SRESULT , "{0:d5}", (short)Crestron.Logos.SplusLibrary.Functions.GetHSeconds() ) ; 
            __context__.SourceCodeLine = 266;
            return ( SRESULT ) ; 
            
            }
            
        /// <summary>
        /// Returns tomorrow's date as year/month/day text. It reads today's date from the clock,
        /// splits it into numbers and increments the day. Day and month rollover come from
        /// G_NMONTHDATES, and year rollover happens only after December.
        /// </summary>
        Crestron.Logos.SplusObjects.CrestronString FNGETNEXTDATE (  SplusExecutionContext __context__ ) 
            { 
            ushort NMONTH = 0;
            ushort NDAY = 0;
            ushort NYEAR = 0;
            Crestron.Logos.SplusObjects.CrestronString SDATE;
            Crestron.Logos.SplusObjects.CrestronString SRESULT;
            Crestron.Logos.SplusObjects.CrestronString SDAY;
            Crestron.Logos.SplusObjects.CrestronString SMONTH;
            Crestron.Logos.SplusObjects.CrestronString SYEAR;
            // Buffer capacities are 20 for the whole date and for the result, and 2, 2 and 4 for
            // the day, month and year pieces, matching the widths sliced out below.
            SDATE  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
            SRESULT  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
            SDAY  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
            SMONTH  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
            SYEAR  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 4, this );
            
            
            __context__.SourceCodeLine = 276;
            // Date(3) supplies today's date. The slicing that follows assumes the year is in the
            // first four characters, the month is at characters 6 and 7, and the day is in the
            // last two.
            MakeString( SDATE , "{0}", Crestron.Logos.SplusLibrary.Functions.Date ( (ushort)( 3 ) ) ) ; 
            __context__.SourceCodeLine = 277;
            MakeString( SMONTH , "{0}", Crestron.Logos.SplusLibrary.Functions.Mid ( SDATE ,  (int)( 6 ) ,  (int)( 2 ) ) ) ; 
            __context__.SourceCodeLine = 278;
            MakeString( SDAY , "{0}", Crestron.Logos.SplusLibrary.Functions.Right ( SDATE ,  (int)( 2 ) ) ) ; 
            __context__.SourceCodeLine = 279;
            MakeString( SYEAR , "{0}", Crestron.Logos.SplusLibrary.Functions.Left ( SDATE ,  (int)( 4 ) ) ) ; 
            __context__.SourceCodeLine = 280;
            // Atoi turns each digit pair into a number; for example, 09 becomes 9 and 2024 stays
            // 2024.
            NDAY = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Atoi( SDAY ) ) ; 
            __context__.SourceCodeLine = 281;
            NMONTH = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Atoi( SMONTH ) ) ; 
            __context__.SourceCodeLine = 282;
            NYEAR = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Atoi( SYEAR ) ) ; 
            __context__.SourceCodeLine = 284;
            // Days 1 to 27 always have a next day in the same month, so they are incremented
            // without looking at the month table; for example, the 15th becomes the 16th. Only day
            // 28 and later reach the switch.
            if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(Crestron.Logos.SplusLibrary.Functions.BoolToInt( (NDAY < 28) )))
                { 
                __context__.SourceCodeLine = 286;
                NDAY = (ushort) ( (NDAY + 1) ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 290;
                // Each case compares the day with that month's entry in G_NMONTHDATES. Below the
                // entry the day is incremented; otherwise the day wraps to 1 and the month
                // advances. A month outside 1 to 12, such as 0 from an unparsable slice, matches
                // no case and leaves the date unchanged.
                switch (NMONTH)
                    { 
                    case 1:
                    
                        {
                        __context__.SourceCodeLine = 294;
                        // Example: on January 31, if G_NMONTHDATES[1] holds 31, the test 31 < 31
                        // fails and the result becomes month 2, day 1.
                        if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(Crestron.Logos.SplusLibrary.Functions.BoolToInt( (NDAY < G_NMONTHDATES[ 1 ]) )))
                            { 
                            __context__.SourceCodeLine = 296;
                            NDAY = (ushort) ( (NDAY + 1) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 300;
                            NDAY = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 301;
                            NMONTH = (ushort) ( (NMONTH + 1) ) ; 
                            } 
                        
                        }
                    
                    break;
                    case 2:
                    
                        { 
                        __context__.SourceCodeLine = 306;
                        // February uses G_NMONTHDATES[2], so leap years are handled only as far as
                        // that entry holds 29. If it holds 28, February 28 rolls straight to March
                        // 1.
                        if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(Crestron.Logos.SplusLibrary.Functions.BoolToInt( (NDAY < G_NMONTHDATES[ 2 ]) )))
                            { 
                            __context__.SourceCodeLine = 308;
                            NDAY = (ushort) ( (NDAY + 1) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 312;
                            NDAY = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 313;
                            NMONTH = (ushort) ( (NMONTH + 1) ) ; 
                            } 
                        
                        }
                    
                    break;
                    case 3:
                    
                        { 
                        __context__.SourceCodeLine = 318;
                        // Example: on March 28 with 31 stored, 28 < 31 passes and the result is
                        // March 29.
                        if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(Crestron.Logos.SplusLibrary.Functions.BoolToInt( (NDAY < G_NMONTHDATES[ 3 ]) )))
                            { 
                            __context__.SourceCodeLine = 320;
                            NDAY = (ushort) ( (NDAY + 1) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 324;
                            NDAY = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 325;
                            NMONTH = (ushort) ( (NMONTH + 1) ) ; 
                            } 
                        
                        }
                    
                    break;
                    case 4:
                    
                        { 
                        __context__.SourceCodeLine = 330;
                        // Example: with 30 stored, April 29 becomes April 30, and April 30 fails
                        // the test and becomes May 1.
                        if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(Crestron.Logos.SplusLibrary.Functions.BoolToInt( (NDAY < G_NMONTHDATES[ 4 ]) )))
                            { 
                            __context__.SourceCodeLine = 332;
                            NDAY = (ushort) ( (NDAY + 1) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 336;
                            NDAY = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 337;
                            NMONTH = (ushort) ( (NMONTH + 1) ) ; 
                            } 
                        
                        }
                    
                    break;
                    case 5:
                    
                        { 
                        __context__.SourceCodeLine = 342;
                        if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(Crestron.Logos.SplusLibrary.Functions.BoolToInt( (NDAY < G_NMONTHDATES[ 5 ]) )))
                            { 
                            __context__.SourceCodeLine = 344;
                            NDAY = (ushort) ( (NDAY + 1) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 348;
                            NDAY = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 349;
                            NMONTH = (ushort) ( (NMONTH + 1) ) ; 
                            } 
                        
                        }
                    
                    break;
                    case 6:
                    
                        { 
                        __context__.SourceCodeLine = 354;
                        if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(Crestron.Logos.SplusLibrary.Functions.BoolToInt( (NDAY < G_NMONTHDATES[ 6 ]) )))
                            { 
                            __context__.SourceCodeLine = 356;
                            NDAY = (ushort) ( (NDAY + 1) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 360;
                            NDAY = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 361;
                            NMONTH = (ushort) ( (NMONTH + 1) ) ; 
                            } 
                        
                        }
                    
                    break;
                    case 7:
                    
                        { 
                        __context__.SourceCodeLine = 366;
                        if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(Crestron.Logos.SplusLibrary.Functions.BoolToInt( (NDAY < G_NMONTHDATES[ 7 ]) )))
                            { 
                            __context__.SourceCodeLine = 368;
                            NDAY = (ushort) ( (NDAY + 1) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 372;
                            NDAY = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 373;
                            NMONTH = (ushort) ( (NMONTH + 1) ) ; 
                            } 
                        
                        }
                    
                    break;
                    case 8:
                    
                        { 
                        __context__.SourceCodeLine = 378;
                        if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(Crestron.Logos.SplusLibrary.Functions.BoolToInt( (NDAY < G_NMONTHDATES[ 8 ]) )))
                            { 
                            __context__.SourceCodeLine = 380;
                            NDAY = (ushort) ( (NDAY + 1) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 384;
                            NDAY = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 385;
                            NMONTH = (ushort) ( (NMONTH + 1) ) ; 
                            } 
                        
                        }
                    
                    break;
                    case 9:
                    
                        { 
                        __context__.SourceCodeLine = 390;
                        // The 30-day and 31-day months differ only in the table entry each case
                        // reads; the code in every case from January to November is otherwise the
                        // same.
                        if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(Crestron.Logos.SplusLibrary.Functions.BoolToInt( (NDAY < G_NMONTHDATES[ 9 ]) )))
                            { 
                            __context__.SourceCodeLine = 392;
                            NDAY = (ushort) ( (NDAY + 1) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 396;
                            NDAY = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 397;
                            NMONTH = (ushort) ( (NMONTH + 1) ) ; 
                            } 
                        
                        }
                    
                    break;
                    case 10:
                    
                        { 
                        __context__.SourceCodeLine = 402;
                        if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(Crestron.Logos.SplusLibrary.Functions.BoolToInt( (NDAY < G_NMONTHDATES[ 10 ]) )))
                            { 
                            __context__.SourceCodeLine = 404;
                            NDAY = (ushort) ( (NDAY + 1) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 408;
                            NDAY = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 409;
                            NMONTH = (ushort) ( (NMONTH + 1) ) ; 
                            } 
                        
                        }
                    
                    break;
                    case 11:
                    
                        { 
                        __context__.SourceCodeLine = 414;
                        if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(Crestron.Logos.SplusLibrary.Functions.BoolToInt( (NDAY < G_NMONTHDATES[ 11 ]) )))
                            { 
                            __context__.SourceCodeLine = 416;
                            NDAY = (ushort) ( (NDAY + 1) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 420;
                            NDAY = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 421;
                            NMONTH = (ushort) ( (NMONTH + 1) ) ; 
                            } 
                        
                        }
                    
                    break;
                    case 12:
                    
                        { 
                        __context__.SourceCodeLine = 426;
                        // December is the only case that wraps the year. With 31 stored, December
                        // 31 becomes January 1 of the following year.
                        if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(Crestron.Logos.SplusLibrary.Functions.BoolToInt( (NDAY < G_NMONTHDATES[ 12 ]) )))
                            { 
                            __context__.SourceCodeLine = 428;
                            NDAY = (ushort) ( (NDAY + 1) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 432;
                            NDAY = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 433;
                            // Month is reset to 1 directly instead of being incremented, so it
                            // never reaches 13.
                            NMONTH = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 434;
                            NYEAR = (ushort) ( (NYEAR + 1) ) ; 
                            } 
                        
                        }
                    
                    break;
                    } 
                
                }
            
            __context__.SourceCodeLine = 440;
            // The output is always year/month/day, zero-padded to 4, 2 and 2 digits and separated
            // by slashes, for example 2025/01/01, whatever separators the Date(3) text used.
            MakeString( SRESULT , "{0:d4}/{1:d2}/{2:d2}", (short)NYEAR, (short)NMONTH, (short)NDAY ) ; 
            __context__.SourceCodeLine = 442;
            return ( SRESULT ) ; 
            
            }
            
        #endregion
        
        /// <summary>
        /// Starts as null and holds the class's SplusNVRAM instance once one is assigned.
        /// </summary>
        private CrestronModuleClass_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0.SplusNVRAM _SplusNVRAM = null;
    }
}
