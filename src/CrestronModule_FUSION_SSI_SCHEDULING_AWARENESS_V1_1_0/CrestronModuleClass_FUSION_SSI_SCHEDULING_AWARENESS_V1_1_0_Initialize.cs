/*
 * Wires up a meeting-scheduling module's signals and handles its start-up and its action
 * responses. LogosSplusInitialize allocates the shared strings, the month table and the 49 meeting
 * records. It then creates the input, output and parameter signals under their indices and
 * attaches the push, release and serial-change handlers and the wait callbacks. FunctionMain waits
 * for initialization to finish, then fills the days-per-month table while G_NSTARTUPBUSY is held
 * at 1. ACTION_RESPONSE_RX__DOLLAR___OnChange_10 takes complete action responses from its buffer
 * one at a time and turns each into push-registration feedback or an extend-meeting success or
 * error pulse.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace CrestronModule_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0
{
    public partial class CrestronModuleClass_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0 : SplusObject
    {
        /// <summary>
        /// Serial-change handler for the action-response buffer. It loops forever, and each pass
        /// takes one whole response from the buffer. A response tagged with the push-registration
        /// request updates ROOM_PUSH_REGISTERED_FB, clears G_NPUSHREGISTRATIONBUSY and cancels
        /// PUSHREGISTERWAIT. A response that holds the current extend request ID pulses the error
        /// or the success output.
        /// </summary>
        object ACTION_RESPONSE_RX__DOLLAR___OnChange_10 ( object __EventInfo__ )
        
            {
            // The event object arrives untyped through InputChangeHandlerWrapper's Func<object,
            // object>, so it is cast back before the thread start code is given it.
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                // The context returned here is what each following step marks its position on.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString VSTEMP;
                // The working copy is given the same 25000-character capacity as the BufferInput
                // it is gathered from, so one gathered response can be as long as the buffer
                // itself.
                VSTEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 25000, this );
                
                
                __context__.SourceCodeLine = 1441;
                // TestForTrue(1) is always true, so the loop never exits on its own. The handler
                // keeps running and waits inside Gather for the next response instead of returning
                // after one.
                while ( Functions.TestForTrue  ( 1)  ) 
                    { 
                    __context__.SourceCodeLine = 1443;
                    // Gather blocks until "</ActionResponse>" is in the buffer, then cuts and
                    // returns everything up to and including that tag. For example, with a buffer
                    // of "<ActionResponse>A</ActionResponse><Act", VSTEMP becomes the first 35
                    // characters and "<Act" stays behind until the rest of that response arrives.
                    VSTEMP  .UpdateValue ( Functions.Gather ( "</ActionResponse>" , ACTION_RESPONSE_RX__DOLLAR__ )  ) ; 
                    __context__.SourceCodeLine = 1444;
                    // Find returns a 1-based position, or 0 when there is no match, so any nonzero
                    // result counts as found. The push-registration check runs first, and a
                    // response that matches it is never tested against the extend request ID.
                    if ( Functions.TestForTrue  ( Functions.Find( "ActionRegisterPush" , FNEXTRACTDATA( __context__ , "<RequestID>", "</RequestID>", VSTEMP ) ) ) ) 
                        { 
                        __context__.SourceCodeLine = 1446;
                        // The full attribute text, quotes included, must appear exactly as
                        // written. Find compares ordinally, so different spacing or quoting in the
                        // response will not match.
                        if ( Functions.TestForTrue  ( Functions.Find( "<Parameter ID=\"Registered\" Value=\"1\"" , VSTEMP ) ) ) 
                            {
                            __context__.SourceCodeLine = 1447;
                            // Only ever set to 1 here, never back to 0. Every write goes on to the
                            // host, even when the value was already 1.
                            ROOM_PUSH_REGISTERED_FB  .Value = (ushort) ( 1 ) ; 
                            }
                        
                        __context__.SourceCodeLine = 1448;
                        // Cleared for any push-registration response, whether or not it reported
                        // Registered="1". A failed registration therefore also ends the busy
                        // state.
                        G_NPUSHREGISTRATIONBUSY = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1449;
                        // Stops the PUSHREGISTERWAIT timeout once an answer has arrived, so its
                        // callback does not also act on this request.
                        CancelWait ( "PUSHREGISTERWAIT" ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 1451;
                        // Matches the response against the request ID kept in
                        // G_SMEETINGEXTENDREQUESTID__DOLLAR__. The match is anywhere in the whole
                        // response text, not just inside a RequestID tag.
                        if ( Functions.TestForTrue  ( Functions.Find( G_SMEETINGEXTENDREQUESTID__DOLLAR__ , VSTEMP ) ) ) 
                            { 
                            __context__.SourceCodeLine = 1453;
                            // Any "<Error" text anywhere in the matching response counts as
                            // failure. Only its absence counts as success.
                            if ( Functions.TestForTrue  ( Functions.Find( "<Error" , VSTEMP ) ) ) 
                                {
                                __context__.SourceCodeLine = 1454;
                                // A pulse of 10 hundredths sets the output to 1, sleeps 10 × 10 =
                                // 100 ms, then sets it to 0, so the host sees two writes. The loop
                                // does not gather again until the pulse ends; data arriving
                                // meanwhile waits in the buffer.
                                Functions.Pulse ( 10, EXTEND_MEETING_ERROR_PULSE ) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 1456;
                                // Same 100 ms pulse on the success output. The two outputs are
                                // never pulsed for the same response.
                                Functions.Pulse ( 10, EXTEND_MEETING_SUCCESS_PULSE ) ; 
                                }
                            
                            } 
                        
                        }
                    
                    __context__.SourceCodeLine = 1441;
                    } 
                
                
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            // Reached only if the loop is left through an exception. ObjectCatchHandler receives
            // the exception and ObjectFinallyHandler is given the signal event first.
            return this;
            }
            
        /// <summary>
        /// Start-up entry point. It fills G_NMONTHDATES with days per month, indexed by month
        /// number 1 to 12, and raises G_NSTARTUPBUSY for the duration.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 1470;
                // Blocks until initialization is complete, so the table below is written only
                // after LogosSplusInitialize has allocated G_NMONTHDATES.
                WaitForInitializationComplete ( ) ; 
                __context__.SourceCodeLine = 1472;
                // Held at 1 while the table is filled and set back to 0 at the end, so code that
                // reads the flag can tell the table may be incomplete.
                G_NSTARTUPBUSY = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 1474;
                // Index 0 is not written here. The array has 13 slots, so month numbers 1 to 12
                // can be used directly as indices.
                G_NMONTHDATES [ 1] = (ushort) ( 31 ) ; 
                __context__.SourceCodeLine = 1475;
                // February's length is chosen once, when FunctionMain runs, from
                // FNTHISYEARISLEAPYEAR: 29 if it returns nonzero, otherwise 28.
                if ( Functions.TestForTrue  ( FNTHISYEARISLEAPYEAR( __context__ ) )  ) 
                    { 
                    __context__.SourceCodeLine = 1477;
                    G_NMONTHDATES [ 2] = (ushort) ( 29 ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1481;
                    // For a year FNTHISYEARISLEAPYEAR reports as not leap, the twelve entries sum
                    // to 365; with 29 here they sum to 366.
                    G_NMONTHDATES [ 2] = (ushort) ( 28 ) ; 
                    } 
                
                __context__.SourceCodeLine = 1483;
                G_NMONTHDATES [ 3] = (ushort) ( 31 ) ; 
                __context__.SourceCodeLine = 1484;
                G_NMONTHDATES [ 4] = (ushort) ( 30 ) ; 
                __context__.SourceCodeLine = 1485;
                G_NMONTHDATES [ 5] = (ushort) ( 31 ) ; 
                __context__.SourceCodeLine = 1486;
                G_NMONTHDATES [ 6] = (ushort) ( 30 ) ; 
                __context__.SourceCodeLine = 1487;
                G_NMONTHDATES [ 7] = (ushort) ( 31 ) ; 
                __context__.SourceCodeLine = 1488;
                G_NMONTHDATES [ 8] = (ushort) ( 31 ) ; 
                __context__.SourceCodeLine = 1489;
                G_NMONTHDATES [ 9] = (ushort) ( 30 ) ; 
                __context__.SourceCodeLine = 1490;
                G_NMONTHDATES [ 10] = (ushort) ( 31 ) ; 
                __context__.SourceCodeLine = 1491;
                G_NMONTHDATES [ 11] = (ushort) ( 30 ) ; 
                __context__.SourceCodeLine = 1492;
                G_NMONTHDATES [ 12] = (ushort) ( 31 ) ; 
                __context__.SourceCodeLine = 1494;
                // Cleared only after the last month is written. If an exception stops the method
                // earlier, the flag stays at 1.
                G_NSTARTUPBUSY = (ushort) ( 0 ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            // FunctionMain hands back the object it was given, not this.
            return __obj__;
            }
            
        /// <summary>
        /// Allocates every shared string and array, then creates and registers each signal and
        /// attaches handlers. Handlers can be added to a signal's event lists only after that
        /// signal exists, so their order matters.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            // Created before everything else; its custom attribute list is filled and it is
            // published as NVRAM at the end of this method.
            _SplusNVRAM = new SplusNVRAM( this );
            // The two request-ID strings hold up to 50 ASCII characters. The action-response
            // handler compares incoming responses against the extend one.
            G_SREQUESTID__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
            G_SMEETINGEXTENDREQUESTID__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
            G_SROOMNAME__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 100, this );
            // Subjects and organizers for the current, next and third meetings each get 255
            // characters; start and end times get 20, formatted times and meeting IDs 50, and time
            // remaining 20.
            G_CURRENTMEETINGSUBJECT__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            G_CURRENTMEETINGORGANIZER__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            G_CURRENTMEETINGSTARTTIME__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
            G_CURRENTMEETINGENDTIME__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
            G_CURRENTMEETINGFORMATTEDTIME__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
            G_CURRENTMEETINGTIMEREMAINING__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
            G_CURRENTMEETINGRVMEETINGID__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
            G_NEXTMEETINGSUBJECT__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            G_NEXTMEETINGORGANIZER__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            G_NEXTMEETINGSTARTTIME__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
            G_NEXTMEETINGENDTIME__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
            G_NEXTMEETINGFORMATTEDTIME__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
            G_NEXTMEETINGRVMEETINGID__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
            G_THIRDMEETINGSUBJECT__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            G_THIRDMEETINGORGANIZER__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            G_THIRDMEETINGSTARTTIME__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
            G_THIRDMEETINGENDTIME__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
            G_THIRDMEETINGFORMATTEDTIME__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
            G_THIRDMEETINGRVMEETINGID__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
            // Thirteen slots, so FunctionMain can index by month number 1 to 12.
            G_NMONTHDATES  = new ushort[ 13 ];
            // 49 meeting records, indices 0 to 48. Each is built below so that no slot is null.
            G_MSMEETINGINFO  = new MEETINGSTRUCTURE[ 49 ];
            for( uint i = 0; i < 49; i++ )
            {
                // Each record is built with this module as its owner and the flag true.
                G_MSMEETINGINFO [i] = new MEETINGSTRUCTURE( this, true );
                
            }
            
            // Each input is created with its index and added to m_DigitalInputList under that same
            // index. A digital input raises its push or release event only when its value changes
            // between 0 and 1.
            ROOM_ONLINE_HELD = new Crestron.Logos.SplusObjects.DigitalInput( ROOM_ONLINE_HELD__DigitalInput__, this );
            m_DigitalInputList.Add( ROOM_ONLINE_HELD__DigitalInput__, ROOM_ONLINE_HELD );
            
            GET_SCHEDULE_B = new Crestron.Logos.SplusObjects.DigitalInput( GET_SCHEDULE_B__DigitalInput__, this );
            m_DigitalInputList.Add( GET_SCHEDULE_B__DigitalInput__, GET_SCHEDULE_B );
            
            ROOM_OCCUPIED_HELD = new Crestron.Logos.SplusObjects.DigitalInput( ROOM_OCCUPIED_HELD__DigitalInput__, this );
            m_DigitalInputList.Add( ROOM_OCCUPIED_HELD__DigitalInput__, ROOM_OCCUPIED_HELD );
            
            ENABLE_DECLINE_FOR_NO_SHOW_HELD = new Crestron.Logos.SplusObjects.DigitalInput( ENABLE_DECLINE_FOR_NO_SHOW_HELD__DigitalInput__, this );
            m_DigitalInputList.Add( ENABLE_DECLINE_FOR_NO_SHOW_HELD__DigitalInput__, ENABLE_DECLINE_FOR_NO_SHOW_HELD );
            
            ENABLE_PUSH_REGISTRATION_HELD = new Crestron.Logos.SplusObjects.DigitalInput( ENABLE_PUSH_REGISTRATION_HELD__DigitalInput__, this );
            m_DigitalInputList.Add( ENABLE_PUSH_REGISTRATION_HELD__DigitalInput__, ENABLE_PUSH_REGISTRATION_HELD );
            
            END_CURRENT_MEETING = new Crestron.Logos.SplusObjects.DigitalInput( END_CURRENT_MEETING__DigitalInput__, this );
            m_DigitalInputList.Add( END_CURRENT_MEETING__DigitalInput__, END_CURRENT_MEETING );
            
            EXTEND_MEETING_15_MINUTES_B = new Crestron.Logos.SplusObjects.DigitalInput( EXTEND_MEETING_15_MINUTES_B__DigitalInput__, this );
            m_DigitalInputList.Add( EXTEND_MEETING_15_MINUTES_B__DigitalInput__, EXTEND_MEETING_15_MINUTES_B );
            
            EXTEND_MEETING_30_MINUTES_B = new Crestron.Logos.SplusObjects.DigitalInput( EXTEND_MEETING_30_MINUTES_B__DigitalInput__, this );
            m_DigitalInputList.Add( EXTEND_MEETING_30_MINUTES_B__DigitalInput__, EXTEND_MEETING_30_MINUTES_B );
            
            EXTEND_MEETING_60_MINUTES_B = new Crestron.Logos.SplusObjects.DigitalInput( EXTEND_MEETING_60_MINUTES_B__DigitalInput__, this );
            m_DigitalInputList.Add( EXTEND_MEETING_60_MINUTES_B__DigitalInput__, EXTEND_MEETING_60_MINUTES_B );
            
            // Outputs are registered the same way in m_DigitalOutputList. Every assignment to an
            // output's Value is passed on to the host, even when the value does not change.
            GET_SCHEDULE_BUSY_FB = new Crestron.Logos.SplusObjects.DigitalOutput( GET_SCHEDULE_BUSY_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( GET_SCHEDULE_BUSY_FB__DigitalOutput__, GET_SCHEDULE_BUSY_FB );
            
            MEETING_IN_PROGRESS_FB = new Crestron.Logos.SplusObjects.DigitalOutput( MEETING_IN_PROGRESS_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( MEETING_IN_PROGRESS_FB__DigitalOutput__, MEETING_IN_PROGRESS_FB );
            
            ROOM_PUSH_REGISTERED_FB = new Crestron.Logos.SplusObjects.DigitalOutput( ROOM_PUSH_REGISTERED_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( ROOM_PUSH_REGISTERED_FB__DigitalOutput__, ROOM_PUSH_REGISTERED_FB );
            
            EXTEND_MEETING_BUSY_FB = new Crestron.Logos.SplusObjects.DigitalOutput( EXTEND_MEETING_BUSY_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( EXTEND_MEETING_BUSY_FB__DigitalOutput__, EXTEND_MEETING_BUSY_FB );
            
            ALLOW_EXTEND_MEETING_15_MINUTES_FB = new Crestron.Logos.SplusObjects.DigitalOutput( ALLOW_EXTEND_MEETING_15_MINUTES_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( ALLOW_EXTEND_MEETING_15_MINUTES_FB__DigitalOutput__, ALLOW_EXTEND_MEETING_15_MINUTES_FB );
            
            ALLOW_EXTEND_MEETING_30_MINUTES_FB = new Crestron.Logos.SplusObjects.DigitalOutput( ALLOW_EXTEND_MEETING_30_MINUTES_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( ALLOW_EXTEND_MEETING_30_MINUTES_FB__DigitalOutput__, ALLOW_EXTEND_MEETING_30_MINUTES_FB );
            
            ALLOW_EXTEND_MEETING_60_MINUTES_FB = new Crestron.Logos.SplusObjects.DigitalOutput( ALLOW_EXTEND_MEETING_60_MINUTES_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( ALLOW_EXTEND_MEETING_60_MINUTES_FB__DigitalOutput__, ALLOW_EXTEND_MEETING_60_MINUTES_FB );
            
            EXTEND_MEETING_SUCCESS_PULSE = new Crestron.Logos.SplusObjects.DigitalOutput( EXTEND_MEETING_SUCCESS_PULSE__DigitalOutput__, this );
            m_DigitalOutputList.Add( EXTEND_MEETING_SUCCESS_PULSE__DigitalOutput__, EXTEND_MEETING_SUCCESS_PULSE );
            
            EXTEND_MEETING_ERROR_PULSE = new Crestron.Logos.SplusObjects.DigitalOutput( EXTEND_MEETING_ERROR_PULSE__DigitalOutput__, this );
            m_DigitalOutputList.Add( EXTEND_MEETING_ERROR_PULSE__DigitalOutput__, EXTEND_MEETING_ERROR_PULSE );
            
            // Both response buffers hold up to 25000 characters. Their serial-change handlers are
            // attached further down.
            SCHEDULE_RESPONSE_RX__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( SCHEDULE_RESPONSE_RX__DOLLAR____AnalogSerialInput__, 25000, this );
            m_StringInputList.Add( SCHEDULE_RESPONSE_RX__DOLLAR____AnalogSerialInput__, SCHEDULE_RESPONSE_RX__DOLLAR__ );
            
            ACTION_RESPONSE_RX__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( ACTION_RESPONSE_RX__DOLLAR____AnalogSerialInput__, 25000, this );
            m_StringInputList.Add( ACTION_RESPONSE_RX__DOLLAR____AnalogSerialInput__, ACTION_RESPONSE_RX__DOLLAR__ );
            
            // The two query outputs and the text outputs after them are registered in
            // m_StringOutputList under their own indices.
            SCHEDULE_QUERY_TX__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( SCHEDULE_QUERY_TX__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( SCHEDULE_QUERY_TX__DOLLAR____AnalogSerialOutput__, SCHEDULE_QUERY_TX__DOLLAR__ );
            
            ACTION_QUERY_TX__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( ACTION_QUERY_TX__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( ACTION_QUERY_TX__DOLLAR____AnalogSerialOutput__, ACTION_QUERY_TX__DOLLAR__ );
            
            ROOM_NAME_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( ROOM_NAME_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( ROOM_NAME_TXT__DOLLAR____AnalogSerialOutput__, ROOM_NAME_TXT__DOLLAR__ );
            
            CURRENT_MEETING_SUBJECT_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_MEETING_SUBJECT_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_MEETING_SUBJECT_TXT__DOLLAR____AnalogSerialOutput__, CURRENT_MEETING_SUBJECT_TXT__DOLLAR__ );
            
            CURRENT_MEETING_ORGANIZER_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_MEETING_ORGANIZER_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_MEETING_ORGANIZER_TXT__DOLLAR____AnalogSerialOutput__, CURRENT_MEETING_ORGANIZER_TXT__DOLLAR__ );
            
            CURRENT_MEETING_START_TIME_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_MEETING_START_TIME_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_MEETING_START_TIME_TXT__DOLLAR____AnalogSerialOutput__, CURRENT_MEETING_START_TIME_TXT__DOLLAR__ );
            
            CURRENT_MEETING_END_TIME_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_MEETING_END_TIME_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_MEETING_END_TIME_TXT__DOLLAR____AnalogSerialOutput__, CURRENT_MEETING_END_TIME_TXT__DOLLAR__ );
            
            CURRENT_MEETING_FORMATTED_TIME_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_MEETING_FORMATTED_TIME_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_MEETING_FORMATTED_TIME_TXT__DOLLAR____AnalogSerialOutput__, CURRENT_MEETING_FORMATTED_TIME_TXT__DOLLAR__ );
            
            CURRENT_MEETING_TIME_REMAINING_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_MEETING_TIME_REMAINING_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_MEETING_TIME_REMAINING_TXT__DOLLAR____AnalogSerialOutput__, CURRENT_MEETING_TIME_REMAINING_TXT__DOLLAR__ );
            
            CURRENT_MEETING_RV_MEETING_ID_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_MEETING_RV_MEETING_ID_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_MEETING_RV_MEETING_ID_TXT__DOLLAR____AnalogSerialOutput__, CURRENT_MEETING_RV_MEETING_ID_TXT__DOLLAR__ );
            
            NEXT_MEETING_SUBJECT_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( NEXT_MEETING_SUBJECT_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( NEXT_MEETING_SUBJECT_TXT__DOLLAR____AnalogSerialOutput__, NEXT_MEETING_SUBJECT_TXT__DOLLAR__ );
            
            NEXT_MEETING_ORGANIZER_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( NEXT_MEETING_ORGANIZER_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( NEXT_MEETING_ORGANIZER_TXT__DOLLAR____AnalogSerialOutput__, NEXT_MEETING_ORGANIZER_TXT__DOLLAR__ );
            
            NEXT_MEETING_START_TIME_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( NEXT_MEETING_START_TIME_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( NEXT_MEETING_START_TIME_TXT__DOLLAR____AnalogSerialOutput__, NEXT_MEETING_START_TIME_TXT__DOLLAR__ );
            
            NEXT_MEETING_END_TIME_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( NEXT_MEETING_END_TIME_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( NEXT_MEETING_END_TIME_TXT__DOLLAR____AnalogSerialOutput__, NEXT_MEETING_END_TIME_TXT__DOLLAR__ );
            
            NEXT_MEETING_FORMATTED_TIME_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( NEXT_MEETING_FORMATTED_TIME_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( NEXT_MEETING_FORMATTED_TIME_TXT__DOLLAR____AnalogSerialOutput__, NEXT_MEETING_FORMATTED_TIME_TXT__DOLLAR__ );
            
            NEXT_MEETING_RV_MEETING_ID_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( NEXT_MEETING_RV_MEETING_ID_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( NEXT_MEETING_RV_MEETING_ID_TXT__DOLLAR____AnalogSerialOutput__, NEXT_MEETING_RV_MEETING_ID_TXT__DOLLAR__ );
            
            THIRD_MEETING_SUBJECT_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( THIRD_MEETING_SUBJECT_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( THIRD_MEETING_SUBJECT_TXT__DOLLAR____AnalogSerialOutput__, THIRD_MEETING_SUBJECT_TXT__DOLLAR__ );
            
            THIRD_MEETING_ORGANIZER_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( THIRD_MEETING_ORGANIZER_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( THIRD_MEETING_ORGANIZER_TXT__DOLLAR____AnalogSerialOutput__, THIRD_MEETING_ORGANIZER_TXT__DOLLAR__ );
            
            THIRD_MEETING_START_TIME_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( THIRD_MEETING_START_TIME_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( THIRD_MEETING_START_TIME_TXT__DOLLAR____AnalogSerialOutput__, THIRD_MEETING_START_TIME_TXT__DOLLAR__ );
            
            THIRD_MEETING_END_TIME_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( THIRD_MEETING_END_TIME_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( THIRD_MEETING_END_TIME_TXT__DOLLAR____AnalogSerialOutput__, THIRD_MEETING_END_TIME_TXT__DOLLAR__ );
            
            THIRD_MEETING_FORMATTED_TIME_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( THIRD_MEETING_FORMATTED_TIME_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( THIRD_MEETING_FORMATTED_TIME_TXT__DOLLAR____AnalogSerialOutput__, THIRD_MEETING_FORMATTED_TIME_TXT__DOLLAR__ );
            
            THIRD_MEETING_RV_MEETING_ID_TXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( THIRD_MEETING_RV_MEETING_ID_TXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( THIRD_MEETING_RV_MEETING_ID_TXT__DOLLAR____AnalogSerialOutput__, THIRD_MEETING_RV_MEETING_ID_TXT__DOLLAR__ );
            
            // Analog feedback outputs, registered in m_AnalogOutputList. Like the digital outputs,
            // every write reaches the host.
            CURRENT_MEETING_MINUTES_START_TIME_FB = new Crestron.Logos.SplusObjects.AnalogOutput( CURRENT_MEETING_MINUTES_START_TIME_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( CURRENT_MEETING_MINUTES_START_TIME_FB__AnalogSerialOutput__, CURRENT_MEETING_MINUTES_START_TIME_FB );
            
            CURRENT_MEETING_MINUTES_END_TIME_FB = new Crestron.Logos.SplusObjects.AnalogOutput( CURRENT_MEETING_MINUTES_END_TIME_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( CURRENT_MEETING_MINUTES_END_TIME_FB__AnalogSerialOutput__, CURRENT_MEETING_MINUTES_END_TIME_FB );
            
            CURRENT_MEETING_MINUTES_REMAINING_FB = new Crestron.Logos.SplusObjects.AnalogOutput( CURRENT_MEETING_MINUTES_REMAINING_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( CURRENT_MEETING_MINUTES_REMAINING_FB__AnalogSerialOutput__, CURRENT_MEETING_MINUTES_REMAINING_FB );
            
            NEXT_MEETING_MINUTES_START_TIME_FB = new Crestron.Logos.SplusObjects.AnalogOutput( NEXT_MEETING_MINUTES_START_TIME_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( NEXT_MEETING_MINUTES_START_TIME_FB__AnalogSerialOutput__, NEXT_MEETING_MINUTES_START_TIME_FB );
            
            NEXT_MEETING_MINUTES_END_TIME_FB = new Crestron.Logos.SplusObjects.AnalogOutput( NEXT_MEETING_MINUTES_END_TIME_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( NEXT_MEETING_MINUTES_END_TIME_FB__AnalogSerialOutput__, NEXT_MEETING_MINUTES_END_TIME_FB );
            
            THIRD_MEETING_MINUTES_START_TIME_FB = new Crestron.Logos.SplusObjects.AnalogOutput( THIRD_MEETING_MINUTES_START_TIME_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( THIRD_MEETING_MINUTES_START_TIME_FB__AnalogSerialOutput__, THIRD_MEETING_MINUTES_START_TIME_FB );
            
            THIRD_MEETING_MINUTES_END_TIME_FB = new Crestron.Logos.SplusObjects.AnalogOutput( THIRD_MEETING_MINUTES_END_TIME_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( THIRD_MEETING_MINUTES_END_TIME_FB__AnalogSerialOutput__, THIRD_MEETING_MINUTES_END_TIME_FB );
            
            // Parameters only store the value they are given and never raise events, so nothing is
            // attached to them below.
            DECLINEFORNOSHOWMINUTES = new Crestron.Logos.SplusObjects.UShortParameter( DECLINEFORNOSHOWMINUTES__Parameter__, this );
            m_ParameterList.Add( DECLINEFORNOSHOWMINUTES__Parameter__, DECLINEFORNOSHOWMINUTES );
            
            ALLOWPUSHREGISTRATION = new Crestron.Logos.SplusObjects.UShortParameter( ALLOWPUSHREGISTRATION__Parameter__, this );
            m_ParameterList.Add( ALLOWPUSHREGISTRATION__Parameter__, ALLOWPUSHREGISTRATION );
            
            // The four wait callbacks are bound here. The action-response handler cancels
            // PUSHREGISTERWAIT when a registration answer arrives.
            PUSHREGISTERWAIT_Callback = new WaitFunction( PUSHREGISTERWAIT_CallbackFn );
            SCHEDULEGRABWAIT_Callback = new WaitFunction( SCHEDULEGRABWAIT_CallbackFn );
            SCHEDULEGRABWAIT2_Callback = new WaitFunction( SCHEDULEGRABWAIT2_CallbackFn );
            EXTENDMEETINGWAIT_Callback = new WaitFunction( EXTENDMEETINGWAIT_CallbackFn );
            
            // Handlers go into each signal's event list. A list can hold several handlers, and
            // each is added once here.
            GET_SCHEDULE_B.OnDigitalPush.Add( new InputChangeHandlerWrapper( GET_SCHEDULE_B_OnPush_0, false ) );
            // ROOM_ONLINE_HELD and ROOM_OCCUPIED_HELD get both push and release handlers, so the
            // module reacts to each level change in either direction.
            ROOM_ONLINE_HELD.OnDigitalPush.Add( new InputChangeHandlerWrapper( ROOM_ONLINE_HELD_OnPush_1, false ) );
            ROOM_ONLINE_HELD.OnDigitalRelease.Add( new InputChangeHandlerWrapper( ROOM_ONLINE_HELD_OnRelease_2, false ) );
            ROOM_OCCUPIED_HELD.OnDigitalPush.Add( new InputChangeHandlerWrapper( ROOM_OCCUPIED_HELD_OnPush_3, false ) );
            ROOM_OCCUPIED_HELD.OnDigitalRelease.Add( new InputChangeHandlerWrapper( ROOM_OCCUPIED_HELD_OnRelease_4, false ) );
            END_CURRENT_MEETING.OnDigitalPush.Add( new InputChangeHandlerWrapper( END_CURRENT_MEETING_OnPush_5, false ) );
            EXTEND_MEETING_15_MINUTES_B.OnDigitalPush.Add( new InputChangeHandlerWrapper( EXTEND_MEETING_15_MINUTES_B_OnPush_6, false ) );
            EXTEND_MEETING_30_MINUTES_B.OnDigitalPush.Add( new InputChangeHandlerWrapper( EXTEND_MEETING_30_MINUTES_B_OnPush_7, false ) );
            EXTEND_MEETING_60_MINUTES_B.OnDigitalPush.Add( new InputChangeHandlerWrapper( EXTEND_MEETING_60_MINUTES_B_OnPush_8, false ) );
            // Both response buffers get serial-change handlers. The action-response handler stays
            // in its Gather loop after the first change instead of returning.
            SCHEDULE_RESPONSE_RX__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( SCHEDULE_RESPONSE_RX__DOLLAR___OnChange_9, false ) );
            ACTION_RESPONSE_RX__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( ACTION_RESPONSE_RX__DOLLAR___OnChange_10, false ) );
            
            // Filled only after every signal and string above exists.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            // Published last, once its attribute list is populated.
            NVRAM = _SplusNVRAM;
            
        }
        
        /// <summary>
        /// Has nothing to set up; all signal and variable setup is in LogosSplusInitialize.
        /// </summary>
        public override void LogosSimplSharpInitialize()
        {
            
            
        }
        
        /// <summary>
        /// Passes the instance name, reference ID and string encoding straight to SplusObject and
        /// adds nothing of its own.
        /// </summary>
        public CrestronModuleClass_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0 ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        /// <summary>
        /// Declares no fields; it exists only as the object for _SplusNVRAM and NVRAM.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            /// <summary>
            /// Passes the owning module to SplusStructureBase and does nothing else.
            /// </summary>
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
            
        }
    }
}
