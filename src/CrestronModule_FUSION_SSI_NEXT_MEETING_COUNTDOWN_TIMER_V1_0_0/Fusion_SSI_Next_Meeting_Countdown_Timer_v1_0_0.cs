/*
 * Drives a meeting-room display from a time-of-day string and three meeting-timing inputs. Each
 * change of the time string rebuilds the whole state. It sets two flags for whether a meeting is
 * in progress and whether another is booked, then chooses one of four branches. Those branches set
 * hour and minute countdown outputs and a group of display flags, where only one of each paired
 * flag is left at 1. When neither meeting exists, a named wait is started once, and its callback
 * later switches the outputs to the available-for-rest-of-day state. Two minute thresholds are
 * kept in a tagged text file on CF0 or NVRAM; startup reloads them, writing the file if it cannot
 * be opened, and then replaces the upcoming threshold from its input.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace CrestronModule_FUSION_SSI_NEXT_MEETING_COUNTDOWN_TIMER_V1_0_0
{
    /// <summary>
    /// Module class holding the signal objects, the working state shared by the time handler, the
    /// wait callback and startup, and the file store for the two thresholds.
    /// </summary>
    public class CrestronModuleClass_FUSION_SSI_NEXT_MEETING_COUNTDOWN_TIMER_V1_0_0 : SplusObject
    {
        /// <summary>
        /// Static, so one instance of this section is shared by every instance of the module class.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        
        /// <summary>
        /// Treated as a start time on the same minute-of-day scale as ITIMEOFDAY; the handler
        /// subtracts the current time from it to get the next-meeting countdown, and a nonzero
        /// value counts as a booked next meeting.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput NEXT_MEETING_MINUTES_START_TIME_FB;
        /// <summary>
        /// Only tested for being nonzero, as a second way of marking that a next meeting is
        /// scheduled.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput NEXT_MEETING_MINUTES_END_TIME_FB;
        /// <summary>
        /// Minutes left in the running meeting; any value above 0 marks a meeting as in progress,
        /// and the value is split into hours and minutes for the current countdown.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput CURRENT_MEETING_MINUTES_REMAINING_FB;
        /// <summary>
        /// Read only in FunctionMain, so a change on this input after startup is not picked up.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput UP_COMMING_SHOW_MINUTES;
        /// <summary>
        /// The only input with a change handler, so every update of this string triggers a full
        /// re-evaluation of all outputs.
        /// </summary>
        Crestron.Logos.SplusObjects.StringInput TOD__DOLLAR__;
        /// <summary>
        /// Paired with SHOW_COUNTDOWN_MIN_ONLY to pick the next-meeting countdown format; the
        /// handler never leaves both at 1, and sets both to 0 when the countdown reaches zero.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput SHOW_COUNTDOWN_HR_MIN;
        Crestron.Logos.SplusObjects.DigitalOutput SHOW_COUNTDOWN_MIN_ONLY;
        /// <summary>
        /// Paired with SHOW_CURRENT_COUNTDOWN_HR_MIN to pick the current-meeting countdown format.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput SHOW_CURRENT_COUNTDOWN_MIN_ONLY;
        Crestron.Logos.SplusObjects.DigitalOutput SHOW_CURRENT_COUNTDOWN_HR_MIN;
        /// <summary>
        /// These three room-state flags are set as a group in every branch that touches them, so
        /// exactly one is 1 after that branch runs.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput AVAILABLE_FOR_NEXT;
        Crestron.Logos.SplusObjects.DigitalOutput AVAILABLE_FOR_REST_OF_DAY;
        Crestron.Logos.SplusObjects.DigitalOutput RESERVED_FOR_NEXT;
        /// <summary>
        /// Raised while both meetings exist and the remaining minutes are at or below
        /// IINFOMESSAGETIME.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput ENABLE_INFO_MESSAGE_FIELD;
        /// <summary>
        /// Raised while both meetings exist and the remaining minutes are at or below
        /// IUPCOMINGTIME.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput SHOW_NEXT_UP;
        Crestron.Logos.SplusObjects.AnalogOutput COUNTDOWN_HOURS;
        Crestron.Logos.SplusObjects.AnalogOutput COUNTDOWN_MINUTES;
        Crestron.Logos.SplusObjects.AnalogOutput CURRENT_COUNTDOWN_HOURS;
        Crestron.Logos.SplusObjects.AnalogOutput CURRENT_COUNTDOWN_MINUTES;
        /// <summary>
        /// Gate for every Trace call; FunctionMain sets it to 0, so tracing stays off unless that
        /// assignment is changed.
        /// </summary>
        ushort G_NDEBUG = 0;
        /// <summary>
        /// Current time in minutes, built from the hour and minute fields of the time string.
        /// </summary>
        ushort ITIMEOFDAY = 0;
        /// <summary>
        /// Minutes until the next meeting starts, clamped to 0 when the start time has passed.
        /// </summary>
        ushort ICOUNTDOWN = 0;
        ushort ICOUNTDOWNHOURS = 0;
        ushort ICOUNTDOWNMINUTES = 0;
        /// <summary>
        /// Incremented on each time-string change; as a ushort it wraps from 65535 back to 0.
        /// </summary>
        ushort ICOUNTER = 0;
        ushort ICURRENTCOUNTDOWNHOURS = 0;
        ushort ICURRENTCOUNTDOWNMINUTES = 0;
        /// <summary>
        /// Remaining-minutes threshold for SHOW_NEXT_UP; it is loaded from the file, then replaced
        /// by UP_COMMING_SHOW_MINUTES at startup.
        /// </summary>
        ushort IUPCOMINGTIME = 0;
        /// <summary>
        /// Remaining-minutes threshold for ENABLE_INFO_MESSAGE_FIELD; in this code it gets a value
        /// only from the parameter file.
        /// </summary>
        ushort IINFOMESSAGETIME = 0;
        /// <summary>
        /// Recomputed on every time-string change, so it only carries values within one handler run
        /// and into the branch choice.
        /// </summary>
        ushort ICURRENTMEETINGINPROGRESS = 0;
        /// <summary>
        /// Set when either next-meeting input is nonzero; recomputed on every time-string change.
        /// </summary>
        ushort INEXTMEETINGISSCHEDULED = 0;
        /// <summary>
        /// Guards the idle timeout: 0 means the timeout may be started, and 1 means it is pending
        /// or has fired, so later ticks do not restart it.
        /// </summary>
        ushort INOMOREMEETINGS = 0;
        
        
        
        /// <summary>
        /// Delegate bound in LogosSplusInitialize; CreateWait needs it already assigned.
        /// </summary>
        WaitFunction NOMOREMEETINGS_Callback;
        
        /// <summary>
        /// Starts the named idle wait. Because other branches cancel it by the same name, the name
        /// string must match in both places.
        /// </summary>
        void NOMOREMEETINGSTIMEOUT( SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 53;
            // S+ wait times count hundredths of a second, so 1000 gives the ten-second delay named
            // in the handler's trace text.
            CreateWait ( "NOMOREMEETINGS" , 1000 , NOMOREMEETINGS_Callback ) ; 
            
            }
            
        /// <summary>
        /// Runs when the idle wait expires. It leaves only AVAILABLE_FOR_REST_OF_DAY at 1 and
        /// clears every other flag this module drives, except the analog countdown values, which
        /// keep their last numbers.
        /// </summary>
        public void NOMOREMEETINGS_CallbackFn( object stateInfo )
        {
        
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                // Takes this wait off the module's pending list before acting on it, so that a
                // later CreateWait with the same name starts a fresh one.
                __LocalWait__.RemoveFromList();
                
                
                __context__.SourceCodeLine = 55;
                if ( Functions.TestForTrue  ( ( G_NDEBUG)  ) ) 
                    {
                    __context__.SourceCodeLine = 55;
                    Trace( "Marker6\r\n") ; 
                    }
                
                __context__.SourceCodeLine = 56;
                // These writes run only if no later tick cancelled the wait first; each of the
                // other three branches in the handler cancels it.
                AVAILABLE_FOR_NEXT  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 57;
                AVAILABLE_FOR_REST_OF_DAY  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 58;
                RESERVED_FOR_NEXT  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 59;
                SHOW_CURRENT_COUNTDOWN_HR_MIN  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 60;
                SHOW_CURRENT_COUNTDOWN_MIN_ONLY  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 61;
                SHOW_COUNTDOWN_MIN_ONLY  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 62;
                SHOW_COUNTDOWN_HR_MIN  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 63;
                SHOW_NEXT_UP  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 64;
                ENABLE_INFO_MESSAGE_FIELD  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 65;
                // Keeps the guard at 1 so the handler does not start another timeout while the
                // room stays idle.
                INOMOREMEETINGS = (ushort) ( 1 ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            
        }
        
    /// <summary>
    /// Writes both thresholds as tagged text to Parameters.txt, on CF0 when CheckForDisk returns 1
    /// and otherwise in NVRAM. The tag names must stay in step with RECOVER, whose offsets depend
    /// on their lengths.
    /// </summary>
    void STOREPARAMETERS (  SplusExecutionContext __context__ )
        { 
        CrestronString FORWRITE;
        // At most 187 characters are produced: the fixed tags take 177, and each ushort adds up to
        // 5 digits.
        FORWRITE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1250, this );
        
        short NFILEHANDLE = 0;
        
        
        __context__.SourceCodeLine = 77;
        // The outer tag is not searched for by RECOVER, but the two inner opening tags must keep
        // their exact lengths (38 and 37 characters) or RECOVER's offsets must change with them.
        FORWRITE  .UpdateValue ( "<Paramaters><Next-Meeting-Info-In-Current-Meeting>" + Functions.ItoA( (int)( IUPCOMINGTIME ) ) + "</Next-Meeting-Info-In-Current-Meeting>" + "<Remaining-Time-Next-Meeting-Message>" + Functions.ItoA( (int)( IINFOMESSAGETIME ) ) + "</Remaining-Time-Next-Meeting-Message>" + "</Paramaters>" ) ; 
        __context__.SourceCodeLine = 82;
        StartFileOperations ( ) ; 
        __context__.SourceCodeLine = 83;
        // RECOVER makes the same test, so both methods always address the same file path.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CheckForDisk( ) == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 85;
            // The file is deleted before it is opened for writing, so no bytes from an older,
            // longer copy remain after the new text.
            NFILEHANDLE = (short) ( FileDelete( "\\CF0\\Parameters.txt" ) ) ; 
            __context__.SourceCodeLine = 86;
            NFILEHANDLE = (short) ( FileOpen( "\\CF0\\Parameters.txt" , (ushort) ( 16641 ) ) ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 90;
            NFILEHANDLE = (short) ( FileDelete( "\\NVRAM\\Parameters.txt" ) ) ; 
            __context__.SourceCodeLine = 91;
            NFILEHANDLE = (short) ( FileOpen( "\\NVRAM\\Parameters.txt" , (ushort) ( 16641 ) ) ) ; 
            } 
        
        __context__.SourceCodeLine = 93;
        // A negative handle means the open failed; the write and close are then skipped, but
        // EndFileOperations still runs.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( NFILEHANDLE >= 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 95;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FileWrite( (short)( NFILEHANDLE ), FORWRITE , (ushort)( Functions.Length( FORWRITE ) ) ) > 0 ))  ) ) 
                {
                __context__.SourceCodeLine = 95;
                }
            
            __context__.SourceCodeLine = 96;
            if ( Functions.TestForTrue  ( ( G_NDEBUG)  ) ) 
                {
                __context__.SourceCodeLine = 96;
                Trace( "Written to file: {0}\r\n", FORWRITE ) ; 
                }
            
            __context__.SourceCodeLine = 98;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FileClose( (short)( NFILEHANDLE ) ) == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 99;
                if ( Functions.TestForTrue  ( ( G_NDEBUG)  ) ) 
                    {
                    __context__.SourceCodeLine = 99;
                    Trace( "File Closed\r\n") ; 
                    }
                
                } 
            
            } 
        
        __context__.SourceCodeLine = 101;
        // Closes the StartFileOperations pair opened above; this runs on both the success and the
        // failure path.
        EndFileOperations ( ) ; 
        __context__.SourceCodeLine = 102;
        if ( Functions.TestForTrue  ( ( G_NDEBUG)  ) ) 
            {
            __context__.SourceCodeLine = 102;
            Trace( "Write Done:\r\n") ; 
            }
        
        
        }
        
    /// <summary>
    /// Loads both thresholds from Parameters.txt, choosing the same location by the same disk test
    /// as STOREPARAMETERS. If the file cannot be opened, it creates the file from the current
    /// in-memory values instead.
    /// </summary>
    void RECOVER (  SplusExecutionContext __context__ )
        { 
        CrestronString SFROMFILE;
        SFROMFILE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1000, this );
        
        short NFILEHANDLE = 0;
        
        CrestronString S1;
        S1  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1000, this );
        
        ushort NSTART = 0;
        
        ushort NEND = 0;
        
        
        __context__.SourceCodeLine = 113;
        StartFileOperations ( ) ; 
        
        __context__.SourceCodeLine = 115;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CheckForDisk( ) == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 117;
            // Opened with a different mode value than STOREPARAMETERS uses; the path choice
            // matches that method's.
            NFILEHANDLE = (short) ( FileOpen( "\\CF0\\Parameters.txt" , (ushort) ( 16384 ) ) ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 121;
            NFILEHANDLE = (short) ( FileOpen( "\\NVRAM\\Parameters.txt" , (ushort) ( 16384 ) ) ) ; 
            } 
        
        __context__.SourceCodeLine = 123;
        if ( Functions.TestForTrue  ( ( G_NDEBUG)  ) ) 
            {
            __context__.SourceCodeLine = 123;
            Trace( "nFileHandle:{0:d}\r\n", NFILEHANDLE) ; 
            }
        
        __context__.SourceCodeLine = 124;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( NFILEHANDLE >= 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 127;
            // Each read of up to 1000 bytes replaces SFROMFILE and is parsed again. The stored
            // text is at most 187 characters, so a file written by STOREPARAMETERS arrives in a
            // single pass.
            while ( Functions.TestForTrue  ( ( Functions.BoolToInt (FileRead( (short)( NFILEHANDLE ), S1, (ushort)( 1000 ) ) > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 129;
                SFROMFILE  .UpdateValue ( S1  ) ; 
                __context__.SourceCodeLine = 130;
                // Find gives the 1-based position of the opening tag, and the tag is 38 characters
                // long. A tag found at position 13 therefore gives NSTART 51, the first digit of
                // the value.
                NSTART = (ushort) ( (Functions.Find( "<Next-Meeting-Info-In-Current-Meeting>" , SFROMFILE ) + 38) ) ; 
                __context__.SourceCodeLine = 131;
                NEND = (ushort) ( Functions.Find( "</Next-Meeting-Info-In-Current-Meeting>" , SFROMFILE ) ) ; 
                __context__.SourceCodeLine = 132;
                // The length NEND - NSTART covers exactly the digits between the tags. With the
                // value "15" starting at 51, the closing tag sits at 53, so Mid(…, 51, 2) yields
                // "15".
                IUPCOMINGTIME = (ushort) ( Functions.Atoi( Functions.Mid( SFROMFILE ,  (int) ( NSTART ) ,  (int) ( (NEND - NSTART) ) ) ) ) ; 
                __context__.SourceCodeLine = 134;
                // Same slicing as above, with 37 for the shorter opening tag.
                NSTART = (ushort) ( (Functions.Find( "<Remaining-Time-Next-Meeting-Message>" , SFROMFILE ) + 37) ) ; 
                __context__.SourceCodeLine = 135;
                NEND = (ushort) ( Functions.Find( "</Remaining-Time-Next-Meeting-Message>" , SFROMFILE ) ) ; 
                __context__.SourceCodeLine = 136;
                IINFOMESSAGETIME = (ushort) ( Functions.Atoi( Functions.Mid( SFROMFILE ,  (int) ( NSTART ) ,  (int) ( (NEND - NSTART) ) ) ) ) ; 
                __context__.SourceCodeLine = 127;
                } 
            
            __context__.SourceCodeLine = 138;
            // Close failure is only traced; the values already parsed are kept.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FileClose( (short)( NFILEHANDLE ) ) != 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 139;
                if ( Functions.TestForTrue  ( ( G_NDEBUG)  ) ) 
                    {
                    __context__.SourceCodeLine = 139;
                    Trace( "error closing file\r\n") ; 
                    }
                
                } 
            
            __context__.SourceCodeLine = 140;
            // Ends the file session on the success path; the failure path below has its own call.
            EndFileOperations ( ) ; 
            __context__.SourceCodeLine = 141;
            if ( Functions.TestForTrue  ( ( G_NDEBUG)  ) ) 
                {
                __context__.SourceCodeLine = 141;
                Trace( "sFromFile:{0}\r\n", SFROMFILE ) ; 
                }
            
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 146;
            // The session is ended before STOREPARAMETERS is called, because that method opens and
            // closes its own StartFileOperations pair.
            EndFileOperations ( ) ; 
            __context__.SourceCodeLine = 147;
            if ( Functions.TestForTrue  ( ( G_NDEBUG)  ) ) 
                {
                __context__.SourceCodeLine = 147;
                Trace( "nFileHandle Error\r\n") ; 
                }
            
            __context__.SourceCodeLine = 148;
            // At startup both thresholds are still 0 here, since IUPCOMINGTIME is read from its
            // input only after RECOVER returns. A first run therefore creates the file holding two
            // zeros.
            STOREPARAMETERS (  __context__  ) ; 
            __context__.SourceCodeLine = 149;
            if ( Functions.TestForTrue  ( ( G_NDEBUG)  ) ) 
                {
                __context__.SourceCodeLine = 149;
                Trace( "Just Store Current Parameters\r\n") ; 
                }
            
            } 
        
        
        }
        
    /// <summary>
    /// Re-evaluates the full display state on each time-string change. The two flags set at the
    /// start choose one of four exclusive branches: current meeting only, next meeting only, both,
    /// or neither.
    /// </summary>
    object TOD__DOLLAR___OnChange_0 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 160;
            ICOUNTER = (ushort) ( (ICOUNTER + 1) ) ; 
            __context__.SourceCodeLine = 161;
            // Takes the two characters at positions 9 and 11 as hours and minutes. For example,
            // "14" and "30" give 14*60+30 = 870.
            ITIMEOFDAY = (ushort) ( ((Functions.Atoi( Functions.Mid( TOD__DOLLAR__ , 9, 2) ) * 60) + Functions.Atoi( Functions.Mid( TOD__DOLLAR__ , 11, 2) )) ) ; 
            __context__.SourceCodeLine = 163;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CURRENT_MEETING_MINUTES_REMAINING_FB  .UshortValue > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 164;
                ICURRENTMEETINGINPROGRESS = (ushort) ( 1 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 166;
                ICURRENTMEETINGINPROGRESS = (ushort) ( 0 ) ; 
                } 
            
            __context__.SourceCodeLine = 168;
            // Either next-meeting value being nonzero is enough to count as booked.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( NEXT_MEETING_MINUTES_START_TIME_FB  .UshortValue > 0 )) || Functions.TestForTrue ( Functions.BoolToInt( NEXT_MEETING_MINUTES_END_TIME_FB  .UshortValue > 0 ))))  ) ) 
                { 
                __context__.SourceCodeLine = 169;
                INEXTMEETINGISSCHEDULED = (ushort) ( 1 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 171;
                INEXTMEETINGISSCHEDULED = (ushort) ( 0 ) ; 
                } 
            
            __context__.SourceCodeLine = 173;
            // Branch for a running meeting with nothing booked after it.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( ICURRENTMEETINGINPROGRESS == 1 )) && Functions.TestForTrue ( Functions.BoolToInt( INEXTMEETINGISSCHEDULED == 0 ))))  ) ) 
                { 
                __context__.SourceCodeLine = 175;
                // Cancelling and clearing the guard here means that a later idle stretch starts a
                // new ten-second timeout.
                CancelWait ( "NOMOREMEETINGS" ) ; 
                __context__.SourceCodeLine = 176;
                INOMOREMEETINGS = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 178;
                SHOW_NEXT_UP  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 179;
                ENABLE_INFO_MESSAGE_FIELD  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 181;
                // 95 remaining minutes give 1 hour and 35 minutes.
                ICURRENTCOUNTDOWNHOURS = (ushort) ( CURRENT_MEETING_MINUTES_REMAINING_FB  .UshortValue / 60 ) ; 
                __context__.SourceCodeLine = 182;
                ICURRENTCOUNTDOWNMINUTES = (ushort) ( Mod( CURRENT_MEETING_MINUTES_REMAINING_FB  .UshortValue , 60 ) ) ; 
                __context__.SourceCodeLine = 184;
                // The remaining minutes are above 0 in this branch, so the else side always covers
                // 1 to 59 minutes and needs no all-zero case.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ICURRENTCOUNTDOWNHOURS > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 186;
                    if ( Functions.TestForTrue  ( ( G_NDEBUG)  ) ) 
                        {
                        __context__.SourceCodeLine = 186;
                        Trace( "Marker7\r\n") ; 
                        }
                    
                    __context__.SourceCodeLine = 188;
                    SHOW_CURRENT_COUNTDOWN_MIN_ONLY  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 189;
                    SHOW_CURRENT_COUNTDOWN_HR_MIN  .Value = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 193;
                    if ( Functions.TestForTrue  ( ( G_NDEBUG)  ) ) 
                        {
                        __context__.SourceCodeLine = 193;
                        Trace( "Marker8\r\n") ; 
                        }
                    
                    __context__.SourceCodeLine = 195;
                    SHOW_CURRENT_COUNTDOWN_HR_MIN  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 196;
                    SHOW_CURRENT_COUNTDOWN_MIN_ONLY  .Value = (ushort) ( 1 ) ; 
                    } 
                
                __context__.SourceCodeLine = 199;
                CURRENT_COUNTDOWN_HOURS  .Value = (ushort) ( ICURRENTCOUNTDOWNHOURS ) ; 
                __context__.SourceCodeLine = 200;
                CURRENT_COUNTDOWN_MINUTES  .Value = (ushort) ( ICURRENTCOUNTDOWNMINUTES ) ; 
                __context__.SourceCodeLine = 202;
                // A running meeting marks the room as reserved.
                AVAILABLE_FOR_NEXT  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 203;
                AVAILABLE_FOR_REST_OF_DAY  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 204;
                RESERVED_FOR_NEXT  .Value = (ushort) ( 1 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 207;
                // Branch for no running meeting but a booked next one.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( ICURRENTMEETINGINPROGRESS == 0 )) && Functions.TestForTrue ( Functions.BoolToInt( INEXTMEETINGISSCHEDULED == 1 ))))  ) ) 
                    { 
                    __context__.SourceCodeLine = 209;
                    CancelWait ( "NOMOREMEETINGS" ) ; 
                    __context__.SourceCodeLine = 210;
                    INOMOREMEETINGS = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 212;
                    RESERVED_FOR_NEXT  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 213;
                    SHOW_CURRENT_COUNTDOWN_MIN_ONLY  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 214;
                    SHOW_CURRENT_COUNTDOWN_HR_MIN  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 215;
                    AVAILABLE_FOR_REST_OF_DAY  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 216;
                    AVAILABLE_FOR_NEXT  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 217;
                    SHOW_NEXT_UP  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 218;
                    ENABLE_INFO_MESSAGE_FIELD  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 220;
                    // The subtraction is done in ushort, so a start time already passed would wrap
                    // to a large number. The test below replaces that case with 0.
                    ICOUNTDOWN = (ushort) ( (NEXT_MEETING_MINUTES_START_TIME_FB  .UshortValue - ITIMEOFDAY) ) ; 
                    __context__.SourceCodeLine = 220;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( NEXT_MEETING_MINUTES_START_TIME_FB  .UshortValue < ITIMEOFDAY ))  ) ) 
                        {
                        __context__.SourceCodeLine = 220;
                        ICOUNTDOWN = (ushort) ( 0 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 221;
                    // For example, a start time of 1000 at time 870 leaves 130, which splits into
                    // 2 hours and 10 minutes and selects the hour-minute format.
                    ICOUNTDOWNHOURS = (ushort) ( ICOUNTDOWN / 60 ) ; 
                    __context__.SourceCodeLine = 222;
                    ICOUNTDOWNMINUTES = (ushort) ( Mod( ICOUNTDOWN , 60 ) ) ; 
                    __context__.SourceCodeLine = 224;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ICOUNTDOWNHOURS > 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 226;
                        if ( Functions.TestForTrue  ( ( G_NDEBUG)  ) ) 
                            {
                            __context__.SourceCodeLine = 226;
                            Trace( "Marker3\r\n") ; 
                            }
                        
                        __context__.SourceCodeLine = 228;
                        SHOW_COUNTDOWN_MIN_ONLY  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 229;
                        SHOW_COUNTDOWN_HR_MIN  .Value = (ushort) ( 1 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 231;
                        // A countdown of exactly 0 turns off both format flags, while the analog
                        // outputs still receive 0 and 0.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ICOUNTDOWNMINUTES > 0 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 233;
                            if ( Functions.TestForTrue  ( ( G_NDEBUG)  ) ) 
                                {
                                __context__.SourceCodeLine = 233;
                                Trace( "Marker4\r\n") ; 
                                }
                            
                            __context__.SourceCodeLine = 235;
                            SHOW_COUNTDOWN_HR_MIN  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 236;
                            SHOW_COUNTDOWN_MIN_ONLY  .Value = (ushort) ( 1 ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 240;
                            if ( Functions.TestForTrue  ( ( G_NDEBUG)  ) ) 
                                {
                                __context__.SourceCodeLine = 240;
                                Trace( "Marker9\r\n") ; 
                                }
                            
                            __context__.SourceCodeLine = 242;
                            SHOW_COUNTDOWN_HR_MIN  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 243;
                            SHOW_COUNTDOWN_MIN_ONLY  .Value = (ushort) ( 0 ) ; 
                            } 
                        
                        }
                    
                    __context__.SourceCodeLine = 246;
                    // These outputs are written only in this branch, so in other states they keep
                    // their last values.
                    COUNTDOWN_HOURS  .Value = (ushort) ( ICOUNTDOWNHOURS ) ; 
                    __context__.SourceCodeLine = 247;
                    COUNTDOWN_MINUTES  .Value = (ushort) ( ICOUNTDOWNMINUTES ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 250;
                    // Branch with a running meeting and a next meeting booked. It shows the
                    // current countdown and adds the two threshold-driven flags.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( ICURRENTMEETINGINPROGRESS == 1 )) && Functions.TestForTrue ( Functions.BoolToInt( INEXTMEETINGISSCHEDULED == 1 ))))  ) ) 
                        { 
                        __context__.SourceCodeLine = 252;
                        CancelWait ( "NOMOREMEETINGS" ) ; 
                        __context__.SourceCodeLine = 253;
                        INOMOREMEETINGS = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 255;
                        ICURRENTCOUNTDOWNHOURS = (ushort) ( CURRENT_MEETING_MINUTES_REMAINING_FB  .UshortValue / 60 ) ; 
                        __context__.SourceCodeLine = 256;
                        ICURRENTCOUNTDOWNMINUTES = (ushort) ( Mod( CURRENT_MEETING_MINUTES_REMAINING_FB  .UshortValue , 60 ) ) ; 
                        __context__.SourceCodeLine = 258;
                        // Unlike the current-only branch, this one has a separate case for 0
                        // remaining minutes. That case cannot be reached here, because the branch
                        // requires remaining minutes above 0.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ICURRENTCOUNTDOWNHOURS > 0 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 260;
                            if ( Functions.TestForTrue  ( ( G_NDEBUG)  ) ) 
                                {
                                __context__.SourceCodeLine = 260;
                                Trace( "Marker7\r\n") ; 
                                }
                            
                            __context__.SourceCodeLine = 262;
                            SHOW_CURRENT_COUNTDOWN_MIN_ONLY  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 263;
                            SHOW_CURRENT_COUNTDOWN_HR_MIN  .Value = (ushort) ( 1 ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 265;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ICURRENTCOUNTDOWNMINUTES > 0 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 267;
                                if ( Functions.TestForTrue  ( ( G_NDEBUG)  ) ) 
                                    {
                                    __context__.SourceCodeLine = 267;
                                    Trace( "Marker8\r\n") ; 
                                    }
                                
                                __context__.SourceCodeLine = 269;
                                SHOW_CURRENT_COUNTDOWN_HR_MIN  .Value = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 270;
                                SHOW_CURRENT_COUNTDOWN_MIN_ONLY  .Value = (ushort) ( 1 ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 274;
                                if ( Functions.TestForTrue  ( ( G_NDEBUG)  ) ) 
                                    {
                                    __context__.SourceCodeLine = 274;
                                    Trace( "Marker9\r\n") ; 
                                    }
                                
                                __context__.SourceCodeLine = 276;
                                SHOW_CURRENT_COUNTDOWN_HR_MIN  .Value = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 277;
                                SHOW_CURRENT_COUNTDOWN_MIN_ONLY  .Value = (ushort) ( 0 ) ; 
                                } 
                            
                            }
                        
                        __context__.SourceCodeLine = 280;
                        CURRENT_COUNTDOWN_HOURS  .Value = (ushort) ( ICURRENTCOUNTDOWNHOURS ) ; 
                        __context__.SourceCodeLine = 281;
                        CURRENT_COUNTDOWN_MINUTES  .Value = (ushort) ( ICURRENTCOUNTDOWNMINUTES ) ; 
                        __context__.SourceCodeLine = 283;
                        AVAILABLE_FOR_NEXT  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 284;
                        AVAILABLE_FOR_REST_OF_DAY  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 285;
                        RESERVED_FOR_NEXT  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 287;
                        // With IUPCOMINGTIME 15, remaining minutes of 10 raise SHOW_NEXT_UP, while
                        // 20 clear it.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CURRENT_MEETING_MINUTES_REMAINING_FB  .UshortValue <= IUPCOMINGTIME ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 289;
                            SHOW_NEXT_UP  .Value = (ushort) ( 1 ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 293;
                            SHOW_NEXT_UP  .Value = (ushort) ( 0 ) ; 
                            } 
                        
                        __context__.SourceCodeLine = 295;
                        // Tested separately from SHOW_NEXT_UP, so the two flags may switch at
                        // different thresholds.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CURRENT_MEETING_MINUTES_REMAINING_FB  .UshortValue <= IINFOMESSAGETIME ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 297;
                            ENABLE_INFO_MESSAGE_FIELD  .Value = (ushort) ( 1 ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 301;
                            ENABLE_INFO_MESSAGE_FIELD  .Value = (ushort) ( 0 ) ; 
                            } 
                        
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 304;
                        // Branch for an idle room. The display flags are cleared now, but
                        // RESERVED_FOR_NEXT and AVAILABLE_FOR_REST_OF_DAY only change once the
                        // wait callback fires.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( ICURRENTMEETINGINPROGRESS == 0 )) && Functions.TestForTrue ( Functions.BoolToInt( INEXTMEETINGISSCHEDULED == 0 ))))  ) ) 
                            { 
                            __context__.SourceCodeLine = 306;
                            SHOW_CURRENT_COUNTDOWN_HR_MIN  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 307;
                            SHOW_CURRENT_COUNTDOWN_MIN_ONLY  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 308;
                            SHOW_COUNTDOWN_MIN_ONLY  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 309;
                            SHOW_COUNTDOWN_HR_MIN  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 310;
                            AVAILABLE_FOR_NEXT  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 312;
                            // Only the first idle tick starts the timeout; the guard stops later
                            // ticks from pushing it back.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INOMOREMEETINGS == 0 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 314;
                                if ( Functions.TestForTrue  ( ( G_NDEBUG)  ) ) 
                                    {
                                    __context__.SourceCodeLine = 314;
                                    Trace( "Clear out meetings after 10s\r\n") ; 
                                    }
                                
                                __context__.SourceCodeLine = 315;
                                NOMOREMEETINGSTIMEOUT (  __context__  ) ; 
                                __context__.SourceCodeLine = 316;
                                // Set right after the wait is created, so the next tick, about a
                                // minute later on a minute-based clock, sees the guard.
                                INOMOREMEETINGS = (ushort) ( 1 ) ; 
                                } 
                            
                            } 
                        
                        } 
                    
                    } 
                
                }
            
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        // The event handler contract returns an object; the module itself is returned.
        return this;
        
    }
    
    /// <summary>
    /// Startup sequence: it waits for initialization, sets the starting outputs and flags, loads
    /// the thresholds from file, and then applies the upcoming-minutes input.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            
            __context__.SourceCodeLine = 332;
            // Blocks until the framework reports initialization done, so the signal objects and
            // inputs are ready before use.
            WaitForInitializationComplete ( ) ; 
            __context__.SourceCodeLine = 333;
            G_NDEBUG = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 334;
            ENABLE_INFO_MESSAGE_FIELD  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 335;
            SHOW_NEXT_UP  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 336;
            ICURRENTMEETINGINPROGRESS = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 337;
            INEXTMEETINGISSCHEDULED = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 338;
            INOMOREMEETINGS = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 339;
            // The room starts out as available for the rest of the day until the first time-string
            // change re-evaluates it.
            AVAILABLE_FOR_REST_OF_DAY  .Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 339;
            // Must run before the next line, so the input value wins over the stored
            // IUPCOMINGTIME, while IINFOMESSAGETIME keeps its stored value.
            RECOVER (  __context__  ) ; 
            __context__.SourceCodeLine = 340;
            IUPCOMINGTIME = (ushort) ( UP_COMMING_SHOW_MINUTES  .UshortValue ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        return __obj__;
        }
        
    
    /// <summary>
    /// Creates each signal object and registers it under its index constant, binds the wait
    /// delegate, and attaches the time-string handler.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        SHOW_COUNTDOWN_HR_MIN = new Crestron.Logos.SplusObjects.DigitalOutput( SHOW_COUNTDOWN_HR_MIN__DigitalOutput__, this );
        m_DigitalOutputList.Add( SHOW_COUNTDOWN_HR_MIN__DigitalOutput__, SHOW_COUNTDOWN_HR_MIN );
        
        SHOW_COUNTDOWN_MIN_ONLY = new Crestron.Logos.SplusObjects.DigitalOutput( SHOW_COUNTDOWN_MIN_ONLY__DigitalOutput__, this );
        m_DigitalOutputList.Add( SHOW_COUNTDOWN_MIN_ONLY__DigitalOutput__, SHOW_COUNTDOWN_MIN_ONLY );
        
        SHOW_CURRENT_COUNTDOWN_MIN_ONLY = new Crestron.Logos.SplusObjects.DigitalOutput( SHOW_CURRENT_COUNTDOWN_MIN_ONLY__DigitalOutput__, this );
        m_DigitalOutputList.Add( SHOW_CURRENT_COUNTDOWN_MIN_ONLY__DigitalOutput__, SHOW_CURRENT_COUNTDOWN_MIN_ONLY );
        
        SHOW_CURRENT_COUNTDOWN_HR_MIN = new Crestron.Logos.SplusObjects.DigitalOutput( SHOW_CURRENT_COUNTDOWN_HR_MIN__DigitalOutput__, this );
        m_DigitalOutputList.Add( SHOW_CURRENT_COUNTDOWN_HR_MIN__DigitalOutput__, SHOW_CURRENT_COUNTDOWN_HR_MIN );
        
        AVAILABLE_FOR_NEXT = new Crestron.Logos.SplusObjects.DigitalOutput( AVAILABLE_FOR_NEXT__DigitalOutput__, this );
        m_DigitalOutputList.Add( AVAILABLE_FOR_NEXT__DigitalOutput__, AVAILABLE_FOR_NEXT );
        
        AVAILABLE_FOR_REST_OF_DAY = new Crestron.Logos.SplusObjects.DigitalOutput( AVAILABLE_FOR_REST_OF_DAY__DigitalOutput__, this );
        m_DigitalOutputList.Add( AVAILABLE_FOR_REST_OF_DAY__DigitalOutput__, AVAILABLE_FOR_REST_OF_DAY );
        
        RESERVED_FOR_NEXT = new Crestron.Logos.SplusObjects.DigitalOutput( RESERVED_FOR_NEXT__DigitalOutput__, this );
        m_DigitalOutputList.Add( RESERVED_FOR_NEXT__DigitalOutput__, RESERVED_FOR_NEXT );
        
        ENABLE_INFO_MESSAGE_FIELD = new Crestron.Logos.SplusObjects.DigitalOutput( ENABLE_INFO_MESSAGE_FIELD__DigitalOutput__, this );
        m_DigitalOutputList.Add( ENABLE_INFO_MESSAGE_FIELD__DigitalOutput__, ENABLE_INFO_MESSAGE_FIELD );
        
        SHOW_NEXT_UP = new Crestron.Logos.SplusObjects.DigitalOutput( SHOW_NEXT_UP__DigitalOutput__, this );
        m_DigitalOutputList.Add( SHOW_NEXT_UP__DigitalOutput__, SHOW_NEXT_UP );
        
        NEXT_MEETING_MINUTES_START_TIME_FB = new Crestron.Logos.SplusObjects.AnalogInput( NEXT_MEETING_MINUTES_START_TIME_FB__AnalogSerialInput__, this );
        m_AnalogInputList.Add( NEXT_MEETING_MINUTES_START_TIME_FB__AnalogSerialInput__, NEXT_MEETING_MINUTES_START_TIME_FB );
        
        NEXT_MEETING_MINUTES_END_TIME_FB = new Crestron.Logos.SplusObjects.AnalogInput( NEXT_MEETING_MINUTES_END_TIME_FB__AnalogSerialInput__, this );
        m_AnalogInputList.Add( NEXT_MEETING_MINUTES_END_TIME_FB__AnalogSerialInput__, NEXT_MEETING_MINUTES_END_TIME_FB );
        
        CURRENT_MEETING_MINUTES_REMAINING_FB = new Crestron.Logos.SplusObjects.AnalogInput( CURRENT_MEETING_MINUTES_REMAINING_FB__AnalogSerialInput__, this );
        m_AnalogInputList.Add( CURRENT_MEETING_MINUTES_REMAINING_FB__AnalogSerialInput__, CURRENT_MEETING_MINUTES_REMAINING_FB );
        
        UP_COMMING_SHOW_MINUTES = new Crestron.Logos.SplusObjects.AnalogInput( UP_COMMING_SHOW_MINUTES__AnalogSerialInput__, this );
        m_AnalogInputList.Add( UP_COMMING_SHOW_MINUTES__AnalogSerialInput__, UP_COMMING_SHOW_MINUTES );
        
        COUNTDOWN_HOURS = new Crestron.Logos.SplusObjects.AnalogOutput( COUNTDOWN_HOURS__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COUNTDOWN_HOURS__AnalogSerialOutput__, COUNTDOWN_HOURS );
        
        COUNTDOWN_MINUTES = new Crestron.Logos.SplusObjects.AnalogOutput( COUNTDOWN_MINUTES__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COUNTDOWN_MINUTES__AnalogSerialOutput__, COUNTDOWN_MINUTES );
        
        CURRENT_COUNTDOWN_HOURS = new Crestron.Logos.SplusObjects.AnalogOutput( CURRENT_COUNTDOWN_HOURS__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( CURRENT_COUNTDOWN_HOURS__AnalogSerialOutput__, CURRENT_COUNTDOWN_HOURS );
        
        CURRENT_COUNTDOWN_MINUTES = new Crestron.Logos.SplusObjects.AnalogOutput( CURRENT_COUNTDOWN_MINUTES__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( CURRENT_COUNTDOWN_MINUTES__AnalogSerialOutput__, CURRENT_COUNTDOWN_MINUTES );
        
        // The time string holds at most 18 characters, so the hour and minute fields at positions
        // 9 to 12 fall inside it.
        TOD__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( TOD__DOLLAR____AnalogSerialInput__, 18, this );
        m_StringInputList.Add( TOD__DOLLAR____AnalogSerialInput__, TOD__DOLLAR__ );
        
        // Bound before the change handler is attached, because the handler can call CreateWait
        // with this delegate.
        NOMOREMEETINGS_Callback = new WaitFunction( NOMOREMEETINGS_CallbackFn );
        
        // The only change handler registered, so the analog inputs take effect only when the time
        // string next changes.
        TOD__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( TOD__DOLLAR___OnChange_0, false ) );
        
        // This NVRAM structure declares no members, so the thresholds persist through the
        // parameter file rather than through it.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// No SIMPL# setup is performed for this module.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding straight to the SplusObject base.
    /// </summary>
    public CrestronModuleClass_FUSION_SSI_NEXT_MEETING_COUNTDOWN_TIMER_V1_0_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    
    
    /// <summary>
    /// Signal indexes, numbered separately for each signal kind from 0, so the same number appears
    /// once per kind.
    /// </summary>
    const uint NEXT_MEETING_MINUTES_START_TIME_FB__AnalogSerialInput__ = 0;
    const uint NEXT_MEETING_MINUTES_END_TIME_FB__AnalogSerialInput__ = 1;
    const uint CURRENT_MEETING_MINUTES_REMAINING_FB__AnalogSerialInput__ = 2;
    const uint UP_COMMING_SHOW_MINUTES__AnalogSerialInput__ = 3;
    const uint TOD__DOLLAR____AnalogSerialInput__ = 4;
    /// <summary>
    /// Digital output indexes 0 to 8, in the order that LogosSplusInitialize registers them.
    /// </summary>
    const uint SHOW_COUNTDOWN_HR_MIN__DigitalOutput__ = 0;
    const uint SHOW_COUNTDOWN_MIN_ONLY__DigitalOutput__ = 1;
    const uint SHOW_CURRENT_COUNTDOWN_MIN_ONLY__DigitalOutput__ = 2;
    const uint SHOW_CURRENT_COUNTDOWN_HR_MIN__DigitalOutput__ = 3;
    const uint AVAILABLE_FOR_NEXT__DigitalOutput__ = 4;
    const uint AVAILABLE_FOR_REST_OF_DAY__DigitalOutput__ = 5;
    const uint RESERVED_FOR_NEXT__DigitalOutput__ = 6;
    const uint ENABLE_INFO_MESSAGE_FIELD__DigitalOutput__ = 7;
    const uint SHOW_NEXT_UP__DigitalOutput__ = 8;
    /// <summary>
    /// Analog output indexes 0 to 3.
    /// </summary>
    const uint COUNTDOWN_HOURS__AnalogSerialOutput__ = 0;
    const uint COUNTDOWN_MINUTES__AnalogSerialOutput__ = 1;
    const uint CURRENT_COUNTDOWN_HOURS__AnalogSerialOutput__ = 2;
    const uint CURRENT_COUNTDOWN_MINUTES__AnalogSerialOutput__ = 3;
    
    /// <summary>
    /// Empty NVRAM structure; it holds no fields that could be saved.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    SplusNVRAM _SplusNVRAM = null;
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, giving an integer result in place of a bool.
    /// </summary>
    public int IsNull( object obj ) { if ( obj != null ) return 0; else return 1; }
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of bool.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public void Close() { base.Close(); }
        public int Reset() { if (base.Reset()) return 1; else return 0; }
        public int Set() { if (base.Set()) return 1; else return 0; }
        public int Wait( int timeOutInMs ) { if (base.Wait( timeOutInMs )) return 1; else return 0; }
    }
    /// <summary>
    /// Wraps CMutex so that WaitForMutex returns 1 or 0 instead of bool.
    /// </summary>
    public class __CMutex__ : CMutex
    {
         public __CMutex__() {}
         public void Close() { base.Close(); }
         public void ReleaseMutex() { base.ReleaseMutex(); }
         public int WaitForMutex() { if ( base.WaitForMutex() ) return 1; else return 0;}
     }
    }
}
