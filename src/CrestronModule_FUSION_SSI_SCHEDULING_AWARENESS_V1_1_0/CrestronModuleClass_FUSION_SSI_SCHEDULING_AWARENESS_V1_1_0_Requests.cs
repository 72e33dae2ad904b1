/*
 * Builds XML request messages for a scheduling service and streams them out one line at a time on
 * serial outputs. FNREGISTERSCHEDULEPUSH sends a RegisterPushModel action on ACTION_QUERY_TX$.
 * FNCHECKSCHEDULE and FNPUSHNOTIFICATIONCHECKSCHEDULE send a 24-hour RequestSchedule for today on
 * SCHEDULE_QUERY_TX$. Each sender arms a named 12000-tick Wait whose callback clears the matching
 * busy state and empties the response buffer, so a request with no answer does not stay busy. The
 * register call and FNCHECKSCHEDULE block by polling their busy flag until it clears, while the
 * push-notification variant returns at once. FNEXTRACTDATA is a plain tag-to-tag substring helper
 * that returns "Not Found" when the opening tag is absent.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace CrestronModule_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0
{
    public partial class CrestronModuleClass_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0 : SplusObject
    {
        /// <summary>
        /// Mode 1 starts the push window at today's date from Functions.Date(3), and mode 2 starts
        /// it at FNGETNEXTDATE; no other mode assigns SSTARTDATE. The caller is held here until
        /// G_NPUSHREGISTRATIONBUSY clears. The PUSHREGISTERWAIT callback does that when its wait
        /// expires.
        /// </summary>
        private void FNREGISTERSCHEDULEPUSH( SplusExecutionContext __context__, ushort NPUSHREGISTRATIONMODE ) 
            { 
            CrestronString SSENDDATA;
            SSENDDATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1500, this );
            CrestronString STEMPSTRING;
            STEMPSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 100, this );
            CrestronString SREQUESTID;
            SREQUESTID  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 50, this );
            CrestronString SPUSH;
            SPUSH  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 50, this );
            CrestronString SSTARTDATE;
            SSTARTDATE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 20, this );
            CrestronString SSTARTDATETIME;
            SSTARTDATETIME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 40, this );
            
            
            __context__.SourceCodeLine = 449;
            // Raising the busy flag before anything is sent keeps the polling loop at the end of
            // this method running. The flag is shared with PUSHREGISTERWAIT_CallbackFn.
            G_NPUSHREGISTRATIONBUSY = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 450;
            // The registered feedback is dropped for the length of a new registration attempt.
            ROOM_PUSH_REGISTERED_FB  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 452;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NPUSHREGISTRATIONMODE == 1))  ) ) 
                { 
                __context__.SourceCodeLine = 454;
                MakeString ( SSTARTDATE , "{0}", Functions.Date( (int) ( 3 ) ) ) ; 
                } 
            
            else {
                __context__.SourceCodeLine = 456;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NPUSHREGISTRATIONMODE == 2))  ) ) 
                    { 
                    __context__.SourceCodeLine = 458;
                    MakeString ( SSTARTDATE , "{0}", FNGETNEXTDATE (  __context__ ) ) ; 
                    }
                
                }
            
            __context__.SourceCodeLine = 460;
            // Rebuilds the date as year-month-day with dashes. It takes the first 4 characters, 2
            // characters from position 6 and the last 2 characters, so the source must have its
            // year in the first four places and its day at the very end. A 10-character
            // "YYYY?MM?DD" becomes "YYYY-MM-DD".
            MakeString ( SSTARTDATE , "{0}-{1}-{2}", Functions.Left( SSTARTDATE , (int) ( 4 ) ) , Functions.Mid( SSTARTDATE , (int) ( 6 ) , (int) ( 2 ) ) , Functions.Right( SSTARTDATE , (int) ( 2 ) ) ) ; 
            __context__.SourceCodeLine = 461;
            // Adds a midnight time to the date, so the push window set by HourSpan=24 below runs
            // from the start of the chosen day.
            MakeString ( SSTARTDATETIME , "{0}T00:00:00", SSTARTDATE ) ; 
            __context__.SourceCodeLine = 463;
            // FNCREATEREQUESTID is called separately for the outer RequestID and for the push
            // RequestID parameter, so the two values come from two calls.
            MakeString ( SREQUESTID , "ActionRegisterPush{0}", FNCREATEREQUESTID (  __context__ ) ) ; 
            __context__.SourceCodeLine = 464;
            MakeString ( SPUSH , "Push{0}", FNCREATEREQUESTID (  __context__ ) ) ; 
            __context__.SourceCodeLine = 466;
            // Every line of the message ends in CRLF. The sending loop below depends on that
            // terminator to split the text, and each line must fit STEMPSTRING's 100 characters.
            MakeString ( SSENDDATA , "<RequestAction>\r\n" ) ; 
            __context__.SourceCodeLine = 467;
            MakeString ( SSENDDATA , "{0}<RequestID>{1}</RequestID>\r\n", SSENDDATA , SREQUESTID ) ; 
            __context__.SourceCodeLine = 468;
            MakeString ( SSENDDATA , "{0}<ActionID>RegisterPushModel</ActionID>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 469;
            MakeString ( SSENDDATA , "{0}<Parameters>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 470;
            MakeString ( SSENDDATA , "{0}<Parameter ID=\"Enabled\" Value=\"1\" />\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 471;
            MakeString ( SSENDDATA , "{0}<Parameter ID=\"RequestID\" Value=\"{1}\" />\r\n", SSENDDATA , SPUSH ) ; 
            __context__.SourceCodeLine = 472;
            MakeString ( SSENDDATA , "{0}<Parameter ID=\"Start\" Value=\"{1}\" />\r\n", SSENDDATA , SSTARTDATETIME ) ; 
            __context__.SourceCodeLine = 473;
            MakeString ( SSENDDATA , "{0}<Parameter ID=\"HourSpan\" Value=\"24\" />\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 474;
            MakeString ( SSENDDATA , "{0}<Parameter ID=\"Field\" Value=\"MeetingID\" />\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 475;
            MakeString ( SSENDDATA , "{0}<Parameter ID=\"Field\" Value=\"RVMeetingID\" />\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 476;
            MakeString ( SSENDDATA , "{0}<Parameter ID=\"Field\" Value=\"InstanceID\" />\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 478;
            MakeString ( SSENDDATA , "{0}<Parameter ID=\"Field\" Value=\"dtStart\" />\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 479;
            MakeString ( SSENDDATA , "{0}<Parameter ID=\"Field\" Value=\"dtEnd\" />\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 480;
            MakeString ( SSENDDATA , "{0}<Parameter ID=\"Field\" Value=\"Subject\" />\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 481;
            MakeString ( SSENDDATA , "{0}<Parameter ID=\"Field\" Value=\"Organizer\" />\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 482;
            MakeString ( SSENDDATA , "{0}<Parameter ID=\"Field\" Value=\"IsPrivate\" />\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 483;
            MakeString ( SSENDDATA , "{0}<Parameter ID=\"Field\" Value=\"IsExchangePrivate\" />\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 484;
            MakeString ( SSENDDATA , "{0}</Parameters>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 485;
            MakeString ( SSENDDATA , "{0}</RequestAction>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 487;
            // Sends the message one line per output update, consuming SSENDDATA as it goes. The
            // loop ends when no CRLF is left, which is after the closing tag, because every
            // appended line ends with one.
            while ( Functions.TestForTrue  ( ( Functions.Find( "\r\n" , SSENDDATA ))  ) ) 
                { 
                __context__.SourceCodeLine = 489;
                // Remove cuts everything up to and including the first CRLF out of SSENDDATA, so
                // the buffer shrinks with each pass.
                MakeString ( STEMPSTRING , "{0}", Functions.Remove ( "\r\n" , SSENDDATA ) ) ; 
                __context__.SourceCodeLine = 490;
                // Strips the 2-character CRLF from the removed chunk before it is put on the
                // output. "<RequestAction>\r\n" (17 characters) is sent as its first 15.
                MakeString ( ACTION_QUERY_TX__DOLLAR__ , "{0}", Functions.Left( STEMPSTRING , (int) ( (Functions.Length( STEMPSTRING ) - Functions.Length( "\r\n" )) ) ) ) ; 
                __context__.SourceCodeLine = 491;
                // A 10-tick pause between lines spaces the serial updates so each line goes out as
                // its own output change.
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 487;
                }
            
            __context__.SourceCodeLine = 494;
            // Arms the timeout that clears the busy flag. Without it, the loop below would never
            // exit if nothing else cleared G_NPUSHREGISTRATIONBUSY.
            CreateWait ( "PUSHREGISTERWAIT" , 12000 , PUSHREGISTERWAIT_Callback ) ;
            __context__.SourceCodeLine = 500;
            // Blocks this thread with 100-tick polls until the shared busy flag drops, which holds
            // back any work that follows the registration call.
            while ( Functions.TestForTrue  ( ( G_NPUSHREGISTRATIONBUSY)  ) ) 
                { 
                __context__.SourceCodeLine = 502;
                Functions.Delay (  (int) ( 100 ) ) ; 
                __context__.SourceCodeLine = 500;
                }
            
            
            }
            
        /// <summary>
        /// Runs when the PUSHREGISTERWAIT timer expires. It frees the blocked
        /// FNREGISTERSCHEDULEPUSH caller and discards any partial reply held in the action response
        /// buffer.
        /// </summary>
        public void PUSHREGISTERWAIT_CallbackFn ( object stateInfo )
            {
            try
                {
                Wait __localWait = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__localWait);
                // Removes the fired Wait from the module's wait list so that a later CreateWait
                // with the same name starts a new timer.
                __localWait.RemoveFromList();
                
                
                __context__.SourceCodeLine = 496;
                G_NPUSHREGISTRATIONBUSY = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 497;
                // Clearing the response buffer after the timeout stops leftover text from being
                // read as part of the next reply.
                Functions.ClearBuffer ( ACTION_RESPONSE_RX__DOLLAR__ ) ; 
                
                }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Asks for the full day's schedule and then blocks until GET_SCHEDULE_BUSY_FB is 0. This
        /// method never raises that feedback itself, so if it is already 0 when the loop is
        /// reached, the method returns right after arming the wait.
        /// </summary>
        private void FNCHECKSCHEDULE( SplusExecutionContext __context__ ) 
            { 
            short NHOURSPAN = 0;
            short NHOURINTERVAL = 0;
            short NDAY = 0;
            short NMONTH = 0;
            short NYEAR = 0;
            CrestronString SSTARTTIME;
            SSTARTTIME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
            CrestronString SSENDDATA;
            SSENDDATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1500, this );
            CrestronString STEMPSTRING;
            STEMPSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 100, this );
            
            
            __context__.SourceCodeLine = 514;
            // Hour and minute are fixed at 0, so the Start value is always midnight of today's
            // date.
            NHOURSPAN = (short) ( 0 ) ; 
            __context__.SourceCodeLine = 515;
            NHOURINTERVAL = (short) ( 0 ) ; 
            __context__.SourceCodeLine = 517;
            NDAY = (short) ( Functions.GetDateNum() ) ; 
            __context__.SourceCodeLine = 518;
            NMONTH = (short) ( Functions.GetMonthNum() ) ; 
            __context__.SourceCodeLine = 519;
            NYEAR = (short) ( Functions.GetYearNum() ) ; 
            __context__.SourceCodeLine = 521;
            // The event count is reset before the new request goes out, so counting starts from
            // zero for this query.
            G_NEVENTCOUNT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 524;
            // The d4 and d2 formats zero-pad the fields. Year, month 3, day 7 and 0, 0 give a
            // "YYYY-03-07T00:00:00" form.
            MakeString ( SSTARTTIME , "{0:d4}-{1:d2}-{2:d2}T{3:d2}:{4:d2}:00", NYEAR, NMONTH, NDAY, NHOURSPAN, NHOURINTERVAL) ; 
            __context__.SourceCodeLine = 526;
            // The request ID is kept in a class field rather than a local, so it stays available
            // outside this method after the query is sent.
            MakeString ( G_SREQUESTID__DOLLAR__ , "Workday{0}", FNCREATEREQUESTID (  __context__ ) ) ; 
            __context__.SourceCodeLine = 527;
            MakeString ( SSENDDATA , "<RequestSchedule>\r\n" ) ; 
            __context__.SourceCodeLine = 528;
            MakeString ( SSENDDATA , "{0}<RequestID>{1}</RequestID>\r\n", SSENDDATA , G_SREQUESTID__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 529;
            MakeString ( SSENDDATA , "{0}<Start>{1}</Start>\r\n", SSENDDATA , SSTARTTIME ) ; 
            __context__.SourceCodeLine = 530;
            MakeString ( SSENDDATA , "{0}<HourSpan>{1}</HourSpan>\r\n", SSENDDATA , "24" ) ; 
            __context__.SourceCodeLine = 531;
            MakeString ( SSENDDATA , "{0}<FieldList>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 532;
            MakeString ( SSENDDATA , "{0}<Field>MeetingID</Field>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 533;
            MakeString ( SSENDDATA , "{0}<Field>RVMeetingID</Field>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 534;
            MakeString ( SSENDDATA , "{0}<Field>dtStart</Field>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 535;
            MakeString ( SSENDDATA , "{0}<Field>dtEnd</Field>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 536;
            MakeString ( SSENDDATA , "{0}<Field>Subject</Field>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 537;
            MakeString ( SSENDDATA , "{0}<Field>Organizer</Field>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 538;
            MakeString ( SSENDDATA , "{0}<Field>MeetingPresets</Field>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 539;
            MakeString ( SSENDDATA , "{0}</FieldList>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 540;
            MakeString ( SSENDDATA , "{0}</RequestSchedule>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 542;
            // Same line-by-line send as in the push registration, but on the schedule query
            // output.
            while ( Functions.TestForTrue  ( ( Functions.Find( "\r\n" , SSENDDATA ))  ) ) 
                { 
                __context__.SourceCodeLine = 544;
                MakeString ( STEMPSTRING , "{0}", Functions.Remove ( "\r\n" , SSENDDATA ) ) ; 
                __context__.SourceCodeLine = 545;
                MakeString ( SCHEDULE_QUERY_TX__DOLLAR__ , "{0}", Functions.Left( STEMPSTRING , (int) ( (Functions.Length( STEMPSTRING ) - Functions.Length( "\r\n" )) ) ) ) ; 
                __context__.SourceCodeLine = 546;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 542;
                }
            
            __context__.SourceCodeLine = 549;
            // The 12000-tick wait guarantees that the busy feedback and the request flag are
            // cleared even if no schedule reply arrives, which ends the polling loop below.
            CreateWait ( "SCHEDULEGRABWAIT" , 12000 , SCHEDULEGRABWAIT_Callback ) ;
            __context__.SourceCodeLine = 556;
            // Polls every 100 ticks. The exit condition is the output feedback, not
            // G_NSCHEDULEREQUESTBUSY, even though the callback clears both.
            while ( Functions.TestForTrue  ( ( GET_SCHEDULE_BUSY_FB  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 558;
                Functions.Delay (  (int) ( 100 ) ) ; 
                __context__.SourceCodeLine = 556;
                }
            
            
            }
            
        /// <summary>
        /// Timeout for the blocking schedule query. It drops both busy indicators and empties the
        /// schedule response buffer so the next query starts clean.
        /// </summary>
        public void SCHEDULEGRABWAIT_CallbackFn ( object stateInfo )
            {
            try
                {
                Wait __localWait = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__localWait);
                __localWait.RemoveFromList();
                
                
                __context__.SourceCodeLine = 551;
                GET_SCHEDULE_BUSY_FB  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 552;
                G_NSCHEDULEREQUESTBUSY = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 553;
                Functions.ClearBuffer ( SCHEDULE_RESPONSE_RX__DOLLAR__ ) ; 
                
                }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Sends the same request as FNCHECKSCHEDULE, overwriting the shared G_SREQUESTID$ and
        /// resetting G_NEVENTCOUNT, but does not wait for a reply. The caller continues at once,
        /// and only the SCHEDULEGRABWAIT2 timer clears the busy state later.
        /// </summary>
        private void FNPUSHNOTIFICATIONCHECKSCHEDULE( SplusExecutionContext __context__ ) 
            { 
            short NHOURSPAN = 0;
            short NHOURINTERVAL = 0;
            short NDAY = 0;
            short NMONTH = 0;
            short NYEAR = 0;
            CrestronString SSTARTTIME;
            SSTARTTIME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
            CrestronString SSENDDATA;
            SSENDDATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1500, this );
            CrestronString STEMPSTRING;
            STEMPSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 100, this );
            
            
            __context__.SourceCodeLine = 570;
            NHOURSPAN = (short) ( 0 ) ; 
            __context__.SourceCodeLine = 571;
            NHOURINTERVAL = (short) ( 0 ) ; 
            __context__.SourceCodeLine = 573;
            NDAY = (short) ( Functions.GetDateNum() ) ; 
            __context__.SourceCodeLine = 574;
            NMONTH = (short) ( Functions.GetMonthNum() ) ; 
            __context__.SourceCodeLine = 575;
            NYEAR = (short) ( Functions.GetYearNum() ) ; 
            __context__.SourceCodeLine = 577;
            G_NEVENTCOUNT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 580;
            MakeString ( SSTARTTIME , "{0:d4}-{1:d2}-{2:d2}T{3:d2}:{4:d2}:00", NYEAR, NMONTH, NDAY, NHOURSPAN, NHOURINTERVAL) ; 
            __context__.SourceCodeLine = 582;
            MakeString ( G_SREQUESTID__DOLLAR__ , "Workday{0}", FNCREATEREQUESTID (  __context__ ) ) ; 
            __context__.SourceCodeLine = 583;
            MakeString ( SSENDDATA , "<RequestSchedule>\r\n" ) ; 
            __context__.SourceCodeLine = 584;
            MakeString ( SSENDDATA , "{0}<RequestID>{1}</RequestID>\r\n", SSENDDATA , G_SREQUESTID__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 585;
            MakeString ( SSENDDATA , "{0}<Start>{1}</Start>\r\n", SSENDDATA , SSTARTTIME ) ; 
            __context__.SourceCodeLine = 586;
            MakeString ( SSENDDATA , "{0}<HourSpan>{1}</HourSpan>\r\n", SSENDDATA , "24" ) ; 
            __context__.SourceCodeLine = 587;
            MakeString ( SSENDDATA , "{0}<FieldList>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 588;
            MakeString ( SSENDDATA , "{0}<Field>MeetingID</Field>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 589;
            MakeString ( SSENDDATA , "{0}<Field>RVMeetingID</Field>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 590;
            MakeString ( SSENDDATA , "{0}<Field>dtStart</Field>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 591;
            MakeString ( SSENDDATA , "{0}<Field>dtEnd</Field>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 592;
            MakeString ( SSENDDATA , "{0}<Field>Subject</Field>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 593;
            MakeString ( SSENDDATA , "{0}<Field>Organizer</Field>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 594;
            MakeString ( SSENDDATA , "{0}<Field>MeetingPresets</Field>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 595;
            MakeString ( SSENDDATA , "{0}</FieldList>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 596;
            MakeString ( SSENDDATA , "{0}</RequestSchedule>\r\n", SSENDDATA ) ; 
            __context__.SourceCodeLine = 598;
            while ( Functions.TestForTrue  ( ( Functions.Find( "\r\n" , SSENDDATA ))  ) ) 
                { 
                __context__.SourceCodeLine = 600;
                MakeString ( STEMPSTRING , "{0}", Functions.Remove ( "\r\n" , SSENDDATA ) ) ; 
                __context__.SourceCodeLine = 601;
                MakeString ( SCHEDULE_QUERY_TX__DOLLAR__ , "{0}", Functions.Left( STEMPSTRING , (int) ( (Functions.Length( STEMPSTRING ) - Functions.Length( "\r\n" )) ) ) ) ; 
                __context__.SourceCodeLine = 602;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 598;
                }
            
            __context__.SourceCodeLine = 605;
            // A separate wait name lets this timer run alongside a SCHEDULEGRABWAIT started by
            // FNCHECKSCHEDULE.
            CreateWait ( "SCHEDULEGRABWAIT2" , 12000 , SCHEDULEGRABWAIT2_Callback ) ;
            
            }
            
        /// <summary>
        /// Timeout for the non-blocking schedule query. Its effects match
        /// SCHEDULEGRABWAIT_CallbackFn: both busy indicators go to 0 and the schedule response
        /// buffer is cleared.
        /// </summary>
        public void SCHEDULEGRABWAIT2_CallbackFn ( object stateInfo )
            {
            try
                {
                Wait __localWait = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__localWait);
                __localWait.RemoveFromList();
                
                
                __context__.SourceCodeLine = 607;
                GET_SCHEDULE_BUSY_FB  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 608;
                G_NSCHEDULEREQUESTBUSY = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 609;
                Functions.ClearBuffer ( SCHEDULE_RESPONSE_RX__DOLLAR__ ) ; 
                
                }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            
            }
        
        /// <summary>
        /// Returns the text between the first SSTARTTAG$ and the next SENDTAG$ after it in SDATA$,
        /// using 1-based positions. A missing start tag yields the literal "Not Found", which a
        /// caller cannot tell apart from a field whose value really is that text.
        /// </summary>
        private CrestronString FNEXTRACTDATA( SplusExecutionContext __context__, CrestronString SSTARTTAG__DOLLAR__ , CrestronString SENDTAG__DOLLAR__ , CrestronString SDATA__DOLLAR__ ) 
            { 
            ushort NSTART = 0;
            ushort NEND = 0;
            ushort NLEN = 0;
            
            CrestronString SRETURN;
            SRETURN  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 25000, this );
            
            __context__.SourceCodeLine = 618;
            NSTART = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 620;
            // Find returns the 1-based position of the tag, or 0 when it is absent, so 0 chooses
            // the "Not Found" branch.
            NSTART = (ushort) ( Functions.Find( SSTARTTAG__DOLLAR__ , SDATA__DOLLAR__ ) ) ; 
            __context__.SourceCodeLine = 621;
            if ( Functions.TestForTrue  ( ( NSTART)  ) ) 
                { 
                __context__.SourceCodeLine = 623;
                // Moves past the opening tag to the first value character. In "<a>xy</a>" with tag
                // "<a>", Find gives 1, and 1 + 3 = 4.
                NSTART = (ushort) ( (NSTART + Functions.Length( SSTARTTAG__DOLLAR__ )) ) ; 
                __context__.SourceCodeLine = 624;
                // The search for the end tag starts at the value, so an earlier matching close tag
                // elsewhere in the data is skipped. In the example above "</a>" is found at 6.
                NEND = (ushort) ( Functions.Find( SENDTAG__DOLLAR__ , SDATA__DOLLAR__ , (int)( NSTART ) ) ) ; 
                __context__.SourceCodeLine = 625;
                // The length is end minus start, which excludes the closing tag: 6 - 4 = 2, and
                // Mid(4, 2) returns "xy".
                NLEN = (ushort) ( (NEND - NSTART) ) ; 
                __context__.SourceCodeLine = 626;
                MakeString ( SRETURN , "{0}", Functions.Mid( SDATA__DOLLAR__ , (int) ( NSTART ) , (int) ( NLEN ) ) ) ; 
                } 
            
            else {
                __context__.SourceCodeLine = 630;
                MakeString ( SRETURN , "{0}", "Not Found" ) ; 
                }
            
            __context__.SourceCodeLine = 632;
            return SRETURN ; 
            
            }
        
    }
}
