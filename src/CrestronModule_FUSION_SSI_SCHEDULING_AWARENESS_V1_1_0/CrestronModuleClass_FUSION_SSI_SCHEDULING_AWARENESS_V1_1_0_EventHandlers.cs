/*
 * Handles the module's inputs: pushes and releases on the room online, occupancy, schedule and
 * meeting extend inputs set shared flags and start requests, and a serial handler parses schedule
 * responses event by event. A schedule request is gated by GET_SCHEDULE_BUSY_FB and
 * G_NSCHEDULEREQUESTBUSY. Both are set before FNCHECKSCHEDULE or FNPUSHNOTIFICATIONCHECKSCHEDULE
 * is called, and they are cleared here only when the response handler sees a complete response
 * that is not a flagged push or RVRequest reply. End and extend requests share
 * EXTEND_MEETING_BUSY_FB, so only one can be started at a time. The response handler loops forever
 * and passes each event to FNPARSEMEETINGINFO, using its running count as the slot number.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace CrestronModule_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0
{

  public partial class CrestronModuleClass_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0 : Crestron.Logos.SplusObjects.SplusObject
  {
    /// <summary>
    /// Starts a schedule request when the button is pushed, unless one is already waiting for its
    /// response.
    /// </summary>
    object GET_SCHEDULE_B_OnPush_0 ( object __EventInfo__ )
    
      {
      Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
      try
      {
        // SplusThreadStartCode gets the execution context for this event; in every handler the
        // finally block passes the same event args to ObjectFinallyHandler on every exit,
        // including after an exception that ObjectCatchHandler has taken.
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1234;
        // Both the busy output and the internal flag must be clear; if either is set, a request is
        // still pending and the push is ignored.
        if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.Not( GET_SCHEDULE_BUSY_FB .Value ) ) && Functions.TestForTrue  ( Functions.Not( G_NSCHEDULEREQUESTBUSY ) ) )  ) ) 
            { 
            __context__.SourceCodeLine = 1236;
            // Both flags are set before FNCHECKSCHEDULE, so a second push or the room online
            // handler cannot start another request until the response handler clears them.
            GET_SCHEDULE_BUSY_FB  .Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1237;
            G_NSCHEDULEREQUESTBUSY = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1238;
            FNCHECKSCHEDULE ( __context__ ) ; 
            } 
        
        
      }
      catch (Exception e) { ObjectCatchHandler(e); }
      finally { ObjectFinallyHandler( __SignalEventArg__ ); }
      return this;
      }
      
  /// <summary>
  /// On room online, this waits for startup to finish, optionally registers for push, then requests
  /// the schedule; G_NROOMONLINEBUSY turns overlapping pushes into no-ops while the sequence runs.
  /// </summary>
  object ROOM_ONLINE_HELD_OnPush_1 ( object __EventInfo__ )
    
      {
      Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
      try
      {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1245;
        if ( Functions.TestForTrue  ( Functions.Not( G_NROOMONLINEBUSY ) )  ) 
            { 
            __context__.SourceCodeLine = 1247;
            G_NROOMONLINEBUSY = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1249;
            // Delay counts hundredths of a second, so this pauses 2 seconds, and the loop below
            // rechecks G_NSTARTUPBUSY once a second until it reads 0.
            Functions.Delay (  (int) ( 200 ) ) ; 
            __context__.SourceCodeLine = 1250;
            while ( Functions.TestForTrue  ( ( G_NSTARTUPBUSY ) )  ) 
                { 
                __context__.SourceCodeLine = 1252;
                Functions.Delay (  (int) ( 100 ) ) ; 
                __context__.SourceCodeLine = 1250;
                } 
            
            __context__.SourceCodeLine = 1254;
            // The input is checked again because it may have dropped during the delays; if it was
            // released, nothing is registered or requested.
            if ( Functions.TestForTrue  ( ( ROOM_ONLINE_HELD  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 1256;
                // Registration runs if either the parameter or the held input enables it.
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( ALLOWPUSHREGISTRATION  .Value) || Functions.TestForTrue  ( ENABLE_PUSH_REGISTRATION_HELD  .Value) )  ) ) 
                    { 
                    __context__.SourceCodeLine = 1258;
                    FNREGISTERSCHEDULEPUSH ( __context__ , (ushort)( 1 )) ; 
                    __context__.SourceCodeLine = 1260;
                    // Polls once a second until G_NPUSHREGISTRATIONBUSY reads 0, so the schedule
                    // request below is not sent while registration is still under way.
                    while ( Functions.TestForTrue  ( ( G_NPUSHREGISTRATIONBUSY ) )  ) 
                        { 
                        __context__.SourceCodeLine = 1262;
                        Functions.Delay (  (int) ( 100 ) ) ; 
                        __context__.SourceCodeLine = 1260;
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 1265;
                // The flag is cleared before the schedule request, so a new online push is
                // accepted while that request is pending.
                G_NROOMONLINEBUSY = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1267;
                // This is the same gate as the get schedule button; if a request is already
                // pending, no new one is started.
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.Not( GET_SCHEDULE_BUSY_FB .Value ) ) && Functions.TestForTrue  ( Functions.Not( G_NSCHEDULEREQUESTBUSY ) ) )  ) ) 
                    { 
                    __context__.SourceCodeLine = 1269;
                    GET_SCHEDULE_BUSY_FB  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 1270;
                    G_NSCHEDULEREQUESTBUSY = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 1271;
                    FNCHECKSCHEDULE ( __context__ ) ; 
                    } 
                
                } 
            
            __context__.SourceCodeLine = 1274;
            // This line is also reached when the input was released during the wait, a path that
            // skips the inner clear; without it the flag would stay set and every later online
            // push would be ignored.
            G_NROOMONLINEBUSY = (ushort) ( 0 ) ; 
            } 
        
        
      }
      catch (Exception e) { ObjectCatchHandler(e); }
      finally { ObjectFinallyHandler( __SignalEventArg__ ); }
      return this;
      }
      
  /// <summary>
  /// Releasing the online input only drops the push registered feedback; no flags or requests
  /// change.
  /// </summary>
  object ROOM_ONLINE_HELD_OnRelease_2 ( object __EventInfo__ )
    
      {
      Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
      try
      {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1280;
        ROOM_PUSH_REGISTERED_FB  .Value = (ushort) ( 0 ) ; 
        
        
      }
      catch (Exception e) { ObjectCatchHandler(e); }
      finally { ObjectFinallyHandler( __SignalEventArg__ ); }
      return this;
      }
      
  /// <summary>
  /// While the occupied input is held, G_NOCCUPANCY reads 1; the release handler below sets it back
  /// to 0.
  /// </summary>
  object ROOM_OCCUPIED_HELD_OnPush_3 ( object __EventInfo__ )
    
      {
      Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
      try
      {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1285;
        G_NOCCUPANCY = (ushort) ( 1 ) ; 
        
        
      }
      catch (Exception e) { ObjectCatchHandler(e); }
      finally { ObjectFinallyHandler( __SignalEventArg__ ); }
      return this;
      }
      
  object ROOM_OCCUPIED_HELD_OnRelease_4 ( object __EventInfo__ )
    
      {
      Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
      try
      {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1290;
        G_NOCCUPANCY = (ushort) ( 0 ) ; 
        
        
      }
      catch (Exception e) { ObjectCatchHandler(e); }
      finally { ObjectFinallyHandler( __SignalEventArg__ ); }
      return this;
      }
      
  /// <summary>
  /// Calls FNEXTENDCURRENTMEETING for the current meeting with 0 minutes, where the extend buttons
  /// pass 15, 30 or 60. Unlike those buttons, it checks no allow feedback, only that no extend
  /// request is busy.
  /// </summary>
  object END_CURRENT_MEETING_OnPush_5 ( object __EventInfo__ )
    
      {
      Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
      try
      {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1295;
        if ( Functions.TestForTrue  ( Functions.Not( EXTEND_MEETING_BUSY_FB .Value ) )  ) 
            { 
            __context__.SourceCodeLine = 1297;
            // The flag is set before the call so further end or extend pushes are ignored; none of
            // the handlers here clear it.
            EXTEND_MEETING_BUSY_FB  .Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1298;
            FNEXTENDCURRENTMEETING ( __context__ , G_CURRENTMEETINGRVMEETINGID__DOLLAR__, (ushort)( G_NCURRENTMEETINGENDTIME ), (ushort)( 0 )) ; 
            __context__.SourceCodeLine = 1299;
            FNSTARTEXTENDMEETINGWAIT ( __context__ ) ; 
            } 
        
        
      }
      catch (Exception e) { ObjectCatchHandler(e); }
      finally { ObjectFinallyHandler( __SignalEventArg__ ); }
      return this;
      }
      
  /// <summary>
  /// Extends the current meeting by 15 minutes, but only when no extend request is busy and
  /// ALLOW_EXTEND_MEETING_15_MINUTES_FB is on. The arguments are the meeting id, the current end
  /// time and the minutes.
  /// </summary>
  object EXTEND_MEETING_15_MINUTES_B_OnPush_6 ( object __EventInfo__ )
    
      {
      Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
      try
      {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1307;
        if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.Not( EXTEND_MEETING_BUSY_FB .Value ) ) && Functions.TestForTrue  ( ALLOW_EXTEND_MEETING_15_MINUTES_FB  .Value)  )  ) ) 
            { 
            __context__.SourceCodeLine = 1309;
            EXTEND_MEETING_BUSY_FB  .Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1310;
            FNEXTENDCURRENTMEETING ( __context__ , G_CURRENTMEETINGRVMEETINGID__DOLLAR__, (ushort)( G_NCURRENTMEETINGENDTIME ), (ushort)( 15 )) ; 
            __context__.SourceCodeLine = 1311;
            FNSTARTEXTENDMEETINGWAIT ( __context__ ) ; 
            } 
        
        
      }
      catch (Exception e) { ObjectCatchHandler(e); }
      finally { ObjectFinallyHandler( __SignalEventArg__ ); }
      return this;
      }
      
  /// <summary>
  /// Same as the 15 minute button, but passes 30 and is gated by its own allow feedback.
  /// </summary>
  object EXTEND_MEETING_30_MINUTES_B_OnPush_7 ( object __EventInfo__ )
    
      {
      Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
      try
      {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1317;
        if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.Not( EXTEND_MEETING_BUSY_FB .Value ) ) && Functions.TestForTrue  ( ALLOW_EXTEND_MEETING_30_MINUTES_FB  .Value)  )  ) ) 
            { 
            __context__.SourceCodeLine = 1319;
            EXTEND_MEETING_BUSY_FB  .Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1320;
            FNEXTENDCURRENTMEETING ( __context__ , G_CURRENTMEETINGRVMEETINGID__DOLLAR__, (ushort)( G_NCURRENTMEETINGENDTIME ), (ushort)( 30 )) ; 
            __context__.SourceCodeLine = 1321;
            FNSTARTEXTENDMEETINGWAIT ( __context__ ) ; 
            } 
        
        
      }
      catch (Exception e) { ObjectCatchHandler(e); }
      finally { ObjectFinallyHandler( __SignalEventArg__ ); }
      return this;
      }
      
  /// <summary>
  /// Same as the 15 minute button, but passes 60 and is gated by its own allow feedback.
  /// </summary>
  object EXTEND_MEETING_60_MINUTES_B_OnPush_8 ( object __EventInfo__ )
    
      {
      Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
      try
      {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1327;
        if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.Not( EXTEND_MEETING_BUSY_FB .Value ) ) && Functions.TestForTrue  ( ALLOW_EXTEND_MEETING_60_MINUTES_FB  .Value)  )  ) ) 
            { 
            __context__.SourceCodeLine = 1329;
            EXTEND_MEETING_BUSY_FB  .Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1330;
            FNEXTENDCURRENTMEETING ( __context__ , G_CURRENTMEETINGRVMEETINGID__DOLLAR__, (ushort)( G_NCURRENTMEETINGENDTIME ), (ushort)( 60 )) ; 
            __context__.SourceCodeLine = 1331;
            FNSTARTEXTENDMEETINGWAIT ( __context__ ) ; 
            } 
        
        
      }
      catch (Exception e) { ObjectCatchHandler(e); }
      finally { ObjectFinallyHandler( __SignalEventArg__ ); }
      return this;
      }
      
  /// <summary>
  /// Parses schedule responses from the serial input. Each pass of the outer loop waits until a
  /// whole response is buffered, then splits it into chunks that end at &lt;/Event&gt;, plus a
  /// closing remainder.
  /// </summary>
  object SCHEDULE_RESPONSE_RX__DOLLAR___OnChange_9 ( object __EventInfo__ )
    
      {
      Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
      try
      {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        // VFNGRAB is 1 when the current chunk ended at </Event> and 0 for the closing remainder.
        // VFNFIRSTEVENT is set once a chunk containing </ScheduleResponse> is seen, and nothing
        // here sets it back to 0. VFNUNFORMATTEDINPUT marks a reply whose RequestID is RVRequest
        // or contains Push.
        ushort VFNUNFORMATTEDINPUT = 0;
        ushort VFNGRAB = 0;
        ushort VFNFIRSTEVENT = 0;
        ushort VNFOUNDPOSITION = 0;
        ushort VNFOUNDLENGTH = 0;
        ushort VNLASTFOUNDLENGTH = 0;
        
        // SREQUESTID is declared outside the loops and keeps its value, so a chunk without
        // </RequestID> is classified by the last RequestID found, even one from an earlier
        // response.
        CrestronString VSTEMP;
        VSTEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 25000, this );
        CrestronString VSFOUNDAT;
        VSFOUNDAT  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 25000, this );
        CrestronString SROOMID;
        SROOMID  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
        CrestronString TEMPHOLDER;
        TEMPHOLDER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 100, this );
        CrestronString SREQUESTID;
        SREQUESTID  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 500, this );
        
        
        __context__.SourceCodeLine = 1340;
        // Runs for the life of the module; Gather suspends the thread until the delimiter arrives,
        // so the loop does not spin.
        while ( Functions.TestForTrue  ( 1)  ) 
            { 
            __context__.SourceCodeLine = 1342;
            // Gather returns the text up to and including the first </ScheduleResponse> and
            // removes it from the input buffer, so the start of a following response stays queued.
            VSTEMP  .UpdateValue ( Functions.Gather ( "</ScheduleResponse>" , SCHEDULE_RESPONSE_RX__DOLLAR__ )  ) ; 
            __context__.SourceCodeLine = 1343;
            // G_NSEMAPHORE1 reads 1 while one response is being parsed and its follow-up calls
            // run.
            G_NSEMAPHORE1 = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1344;
            VNFOUNDLENGTH = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1345;
            VFNUNFORMATTEDINPUT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1346;
            // Each pass removes one chunk from VSTEMP, so the loop ends when neither tag is left.
            // Example: a response with two events takes three passes: event 1, event 2, then the
            // remainder ending in </ScheduleResponse>.
            while ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.Find( "</ScheduleResponse>" , VSTEMP ) ) || Functions.TestForTrue  ( Functions.Find( "</Event>" , VSTEMP ) )  )  ) ) 
                { 
                __context__.SourceCodeLine = 1348;
                // Remove takes the text through the first match of the tag; with no </Event> left,
                // the chunk is the closing remainder.
                if ( Functions.TestForTrue  ( Functions.Not( Functions.Find( "</Event>" , VSTEMP ) ) )  ) 
                    { 
                    __context__.SourceCodeLine = 1350;
                    VFNGRAB = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 1351;
                    MakeString ( VSFOUNDAT , "{0}", Functions.Remove ( "</ScheduleResponse>" , VSTEMP ) ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 1355;
                    VFNGRAB = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 1356;
                    // Events are counted only while a request is pending, so the count is each
                    // event's slot number for FNPARSEMEETINGINFO; this handler never resets
                    // G_NEVENTCOUNT.
                    if ( Functions.TestForTrue  ( ( G_NSCHEDULEREQUESTBUSY )  ) ) 
                        {
                        __context__.SourceCodeLine = 1358;
                        G_NEVENTCOUNT = (ushort) ( (G_NEVENTCOUNT + 1) ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1360;
                    MakeString ( VSFOUNDAT , "{0}", Functions.Remove ( "</Event>" , VSTEMP ) ) ; 
                    } 
                
                __context__.SourceCodeLine = 1362;
                // Only the closing remainder can contain this tag, because each event chunk stops
                // at the earlier </Event>.
                if ( Functions.TestForTrue  ( Functions.Find( "</ScheduleResponse>" , VSFOUNDAT )  ) ) 
                    { 
                    __context__.SourceCodeLine = 1364;
                    VFNFIRSTEVENT = (ushort) ( 1 ) ; 
                    } 
                
                __context__.SourceCodeLine = 1366;
                if ( Functions.TestForTrue  ( Functions.Find( "</RequestID>" , VSFOUNDAT )  ) ) 
                    { 
                    __context__.SourceCodeLine = 1369;
                    // The slice keeps both tags. Example: with <RequestID> at 5 and </RequestID>
                    // at 25 (Find is 1-based), the end is 25 + 12 = 37 and the length is 37 - 5 =
                    // 32, so Mid(5, 32) covers characters 5 to 36.
                    VNFOUNDPOSITION = (ushort) ( Functions.Find( "<RequestID>" , VSFOUNDAT ) ) ; 
                    __context__.SourceCodeLine = 1370;
                    VNLASTFOUNDLENGTH = (ushort) ( (Functions.Find( "</RequestID>" , VSFOUNDAT , VNFOUNDPOSITION )) + Functions.Length( "</RequestID>" ) ) ; 
                    __context__.SourceCodeLine = 1371;
                    VNFOUNDLENGTH = (ushort) ( (VNLASTFOUNDLENGTH - VNFOUNDPOSITION) ) ; 
                    __context__.SourceCodeLine = 1373;
                    MakeString ( SREQUESTID , "{0}", Functions.Mid ( VSFOUNDAT ,  (int) ( VNFOUNDPOSITION ) ,  (int) ( VNFOUNDLENGTH ) ) ) ; 
                    } 
                
                __context__.SourceCodeLine = 1376;
                // A flagged reply is not parsed into slots; the flag sends it to the re-request
                // branch after the inner loop.
                if ( Functions.TestForTrue  ( Functions.Find( "<RequestID>RVRequest</RequestID>" , SREQUESTID )  ) ) 
                    { 
                    __context__.SourceCodeLine = 1378;
                    VFNUNFORMATTEDINPUT = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 1380;
                    if ( Functions.TestForTrue  ( Functions.Find( "Push" , SREQUESTID )  ) ) 
                        { 
                        __context__.SourceCodeLine = 1382;
                        VFNUNFORMATTEDINPUT = (ushort) ( 1 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 1384;
                        // This branch handles an event chunk that arrives while a request is
                        // pending.
                        if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( VFNGRAB ) && Functions.TestForTrue  ( ( G_NSCHEDULEREQUESTBUSY ) )  )  ) ) 
                            { 
                            __context__.SourceCodeLine = 1386;
                            VFNGRAB = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 1387;
                            // Room id and name are read from the first event only; the name is
                            // written to the global and the output only when it changed and
                            // FNEXTRACTDATA did not return "Not Found".
                            if ( Functions.TestForTrue  ( Functions.BoolToInt ( G_NEVENTCOUNT == 1 )  ) ) 
                                { 
                                __context__.SourceCodeLine = 1389;
                                MakeString ( SROOMID , "{0}", FNEXTRACTDATA( __context__ , "<RoomID>", "</RoomID>", VSFOUNDAT ) ) ; 
                                __context__.SourceCodeLine = 1390;
                                MakeString ( TEMPHOLDER , "{0}", FNEXTRACTDATA( __context__ , "<RoomName>", "</RoomName>", VSFOUNDAT ) ) ; 
                                __context__.SourceCodeLine = 1391;
                                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt (TEMPHOLDER != G_SROOMNAME__DOLLAR__)) && Functions.TestForTrue  ( Functions.BoolToInt (TEMPHOLDER != "Not Found")) ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1393;
                                    MakeString ( G_SROOMNAME__DOLLAR__ , "{0}", TEMPHOLDER ) ; 
                                    __context__.SourceCodeLine = 1394;
                                    MakeString ( ROOM_NAME_TXT__DOLLAR__ , "{0}", TEMPHOLDER ) ; 
                                    } 
                                
                                } 
                            
                            __context__.SourceCodeLine = 1397;
                            FNPARSEMEETINGINFO ( __context__ , VSFOUNDAT, SROOMID, (ushort)( G_NEVENTCOUNT )) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1399;
                            // The closing remainder of a pending request also updates the room
                            // name, so a response with no events can still set it.
                            if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.Not( VFNGRAB ) ) && Functions.TestForTrue  ( ( G_NSCHEDULEREQUESTBUSY )  )  ) ) ) 
                                { 
                                __context__.SourceCodeLine = 1402;
                                MakeString ( TEMPHOLDER , "{0}", FNEXTRACTDATA( __context__ , "<RoomName>", "</RoomName>", VSFOUNDAT ) ) ; 
                                __context__.SourceCodeLine = 1403;
                                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt (TEMPHOLDER != G_SROOMNAME__DOLLAR__)) && Functions.TestForTrue  ( Functions.BoolToInt (TEMPHOLDER != "Not Found")) ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1405;
                                    MakeString ( G_SROOMNAME__DOLLAR__ , "{0}", TEMPHOLDER ) ; 
                                    __context__.SourceCodeLine = 1406;
                                    MakeString ( ROOM_NAME_TXT__DOLLAR__ , "{0}", TEMPHOLDER ) ; 
                                    } 
                                
                                } 
                            
                            }
                        
                        }
                    
                    }
                
                __context__.SourceCodeLine = 1409;
                Functions.ClearBuffer ( VSFOUNDAT ) ; 
                __context__.SourceCodeLine = 1346;
                }
            
            __context__.SourceCodeLine = 1411;
            // A response counts as complete when a closing tag was seen and no flagged reply was
            // found; then the busy flags are cleared and both waits are cancelled.
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue  ( VFNFIRSTEVENT ) && Functions.TestForTrue  ( Functions.Not( VFNUNFORMATTEDINPUT ) )  ) ) ) 
                { 
                __context__.SourceCodeLine = 1413;
                GET_SCHEDULE_BUSY_FB  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1414;
                G_NSCHEDULEREQUESTBUSY = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1415;
                CancelWait ( "SCHEDULEGRABWAIT" ) ; 
                __context__.SourceCodeLine = 1416;
                CancelWait ( "SCHEDULEGRABWAIT2" ) ; 
                __context__.SourceCodeLine = 1417;
                // Slots after the last event are cleared. Example: 3 events call
                // FNCLEARUNUSEDSLOTS(4); with 48 or more events nothing is cleared.
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( (G_NEVENTCOUNT < 48) )  ) ) 
                    { 
                    __context__.SourceCodeLine = 1419;
                    FNCLEARUNUSEDSLOTS ( __context__ , (ushort)( (G_NEVENTCOUNT + 1) )) ; 
                    } 
                
                __context__.SourceCodeLine = 1421;
                // These calls run after all slots are written, so they read this response's data.
                FNDISPLAYCURRENTMEETINGINFO ( __context__  ) ; 
                __context__.SourceCodeLine = 1422;
                FNDISPLAYNEXTMEETINGINFO ( __context__  ) ; 
                __context__.SourceCodeLine = 1423;
                FNDISPLAYTHIRDMEETINGINFO ( __context__  ) ; 
                __context__.SourceCodeLine = 1424;
                FNCHECKMEETINGEXTENDVALUES ( __context__  ) ; 
                __context__.SourceCodeLine = 1425;
                FNCHECKDECLINEFORNOSHOW ( __context__  ) ; 
                } 
            
            __context__.SourceCodeLine = 1427;
            // For a flagged reply, the waits are cancelled, the handler pauses 2 seconds, and the
            // busy flags are set again before FNPUSHNOTIFICATIONCHECKSCHEDULE. The get schedule
            // and room online pushes therefore stay blocked until a later complete response clears
            // them.
            if ( Functions.TestForTrue  ( ( VFNUNFORMATTEDINPUT )  ) ) 
                { 
                __context__.SourceCodeLine = 1429;
                VFNUNFORMATTEDINPUT = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1430;
                CancelWait ( "SCHEDULEGRABWAIT" ) ; 
                __context__.SourceCodeLine = 1431;
                CancelWait ( "SCHEDULEGRABWAIT2" ) ; 
                __context__.SourceCodeLine = 1432;
                Functions.Delay (  (int) ( 200 ) ) ; 
                __context__.SourceCodeLine = 1433;
                GET_SCHEDULE_BUSY_FB  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 1434;
                G_NSCHEDULEREQUESTBUSY = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 1435;
                FNPUSHNOTIFICATIONCHECKSCHEDULE ( __context__  ) ; 
                } 
            
            __context__.SourceCodeLine = 1437;
            // The flag is cleared only after all follow-up calls; the loop then goes back to
            // Gather for the next response.
            G_NSEMAPHORE1 = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1340;
            }
        
        
      }
      catch (Exception e) { ObjectCatchHandler(e); }
      finally { ObjectFinallyHandler( __SignalEventArg__ ); }
      return this;
      }
      
  
}

}
