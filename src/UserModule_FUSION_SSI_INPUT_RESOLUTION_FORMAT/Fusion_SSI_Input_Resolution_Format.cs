/*
 * Turns a video input's horizontal and vertical pixel counts and frame rate into a resolution
 * string such as "1920X1080@60Hz" on the RESOLUTION output, or sends the NO_SOURCE_TXT parameter
 * text when sync is not detected. LogosSplusInitialize builds and registers the signals and
 * subscribes five input events to one handler. Each event recomputes the whole string from the
 * current input values through OUTPUT_REZ. FunctionMain waits for initialization and a short
 * delay, then computes once, so the output reflects values already present at startup.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Crestron.SimplSharp;

namespace UserModule_FUSION_SSI_INPUT_RESOLUTION_FORMAT
{
    public class UserModuleClass_FUSION_SSI_INPUT_RESOLUTION_FORMAT : SplusObject
    {
        private static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Declares no fields; it is still created and assigned to NVRAM during initialization.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM(SplusObject __caller__) : base(__caller__){}
            
            
        }
        
        /// <summary>
        /// Index constants used to construct each signal and to key it in its per-kind list, so
        /// each kind starts its own numbering at 0; the string parameter sits at 10.
        /// </summary>
        const uint SYNC_DETECTED__DigitalInput__ = 0;
        const uint HORIZONTAL__AnalogSerialInput__ = 0;
        const uint VERTICAL__AnalogSerialInput__ = 1;
        const uint FRAMES_PER_SECOND__AnalogSerialInput__ = 2;
        const uint RESOLUTION__AnalogSerialOutput__ = 0;
        const uint NO_SOURCE_TXT__Parameter__ = 10;
        private DigitalInput SYNC_DETECTED;
        private AnalogInput HORIZONTAL;
        private AnalogInput VERTICAL;
        private AnalogInput FRAMES_PER_SECOND;
        private StringOutput RESOLUTION;
        StringParameter NO_SOURCE_TXT;
        private SplusNVRAM _SplusNVRAM = null;
        /// <summary>
        /// Builds the text for the given H and V plus the FRAMES_PER_SECOND input read directly;
        /// REZ holds at most 20 ASCII characters, enough for "Invalid Resolution" (18) or
        /// "1920X1080@60Hz" (14).
        /// </summary>
        private CrestronString OUTPUT_REZ( SplusExecutionContext __context__, ushort H , ushort V ) 
            { 
            CrestronString REZ;
            REZ  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
            
            
            __context__.SourceCodeLine = 48;
            // Sync is tested before the sizes, so without sync the configured text is returned
            // whatever H and V are.
            if ( Functions.TestForTrue  ( ( SYNC_DETECTED  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 51;
                // Only when both dimensions are nonzero is a size formatted, e.g. H=1280, V=720
                // gives "1280X720".
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (Functions.TestForTrue( Functions.BoolToInt( H > 0 ) ) ) && (Functions.TestForTrue( Functions.BoolToInt( V > 0 ) ) )) ))  ) 
                    { 
                    __context__.SourceCodeLine = 53;
                    REZ  .UpdateValue ( Functions.ItoA (  (int) ( H ) ) + "X" + Functions.ItoA (  (int) ( V ) )  ) ; 
                    __context__.SourceCodeLine = 54;
                    // A frame rate of 0 leaves the string without a rate suffix, e.g. "1280X720";
                    // 60 turns it into "1280X720@60Hz".
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( FRAMES_PER_SECOND  .UshortValue > 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 56;
                        REZ  .UpdateValue ( REZ + "@" + Functions.ItoA (  (int) ( FRAMES_PER_SECOND  .UshortValue ) ) + "Hz"  ) ; 
                        } 
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 61;
                    // Here at least one dimension is 0; exactly one zero counts as invalid.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (Functions.TestForTrue( Functions.BoolToInt( H == 0 ) ) ) && (Functions.TestForTrue( Functions.BoolToInt( V > 0 ) ) )) ))  ) 
                        { 
                        __context__.SourceCodeLine = 63;
                        REZ  .UpdateValue ( "Invalid Resolution"  ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 67;
                        // When H and V are both 0 neither test matches, so REZ is returned empty
                        // and the output is cleared.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (Functions.TestForTrue( Functions.BoolToInt( H > 0 ) ) ) && (Functions.TestForTrue( Functions.BoolToInt( V == 0 ) ) )) ))  ) 
                            { 
                            __context__.SourceCodeLine = 69;
                            REZ  .UpdateValue ( "Invalid Resolution"  ) ; 
                            } 
                        
                        }
                    
                    }
                
                __context__.SourceCodeLine = 73;
                return REZ ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 79;
                return NO_SOURCE_TXT ; 
                }
            
            
            }
            
        /// <summary>
        /// Shared by all five subscribed events; it ignores which signal fired and recomputes from
        /// current values, so any single change yields a consistent string.
        /// </summary>
        object HORIZONTAL_OnChange_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                // The thread start here is paired with ObjectFinallyHandler in the finally block,
                // which runs even when formatting throws.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 91;
                RESOLUTION  .UpdateValue ( OUTPUT_REZ (  __context__ , (ushort)( HORIZONTAL  .UshortValue ), (ushort)( VERTICAL  .UshortValue ) )  ) ; 
                
            
            
            }
            catch (Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            return this;
            }
            
        /// <summary>
        /// Runs once at startup, after signals are registered.
        /// </summary>
        public override Object FunctionMain (  Object __obj__ ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 102;
                // Reading inputs before initialization completes could format stale or default
                // values.
                WaitForInitializationComplete ( ) ; 
                __context__.SourceCodeLine = 105;
                // Pauses so input values can settle before the first string is produced.
                Functions.Delay (  (int) ( 100 ) ) ; 
                __context__.SourceCodeLine = 108;
                RESOLUTION  .UpdateValue ( OUTPUT_REZ (  __context__ , (ushort)( HORIZONTAL  .UshortValue ), (ushort)( VERTICAL  .UshortValue ) )  ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
            }
            
        /// <summary>
        /// Signals must be created and added to their lists before the handlers below are attached
        /// to them.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM(this);
            
            SYNC_DETECTED = new DigitalInput( SYNC_DETECTED__DigitalInput__, this );
            m_DigitalInputList.Add( SYNC_DETECTED__DigitalInput__, SYNC_DETECTED );
            
            HORIZONTAL = new AnalogInput( HORIZONTAL__AnalogSerialInput__, this );
            m_AnalogInputList.Add( HORIZONTAL__AnalogSerialInput__, HORIZONTAL );
            
            VERTICAL = new AnalogInput( VERTICAL__AnalogSerialInput__, this );
            m_AnalogInputList.Add( VERTICAL__AnalogSerialInput__, VERTICAL );
            
            FRAMES_PER_SECOND = new AnalogInput( FRAMES_PER_SECOND__AnalogSerialInput__, this );
            m_AnalogInputList.Add( FRAMES_PER_SECOND__AnalogSerialInput__, FRAMES_PER_SECOND );
            
            RESOLUTION = new StringOutput( RESOLUTION__AnalogSerialOutput__, this );
            m_StringOutputList.Add( RESOLUTION__AnalogSerialOutput__, RESOLUTION );
            
            NO_SOURCE_TXT = new StringParameter( NO_SOURCE_TXT__Parameter__, this );
            m_ParameterList.Add( NO_SOURCE_TXT__Parameter__, NO_SOURCE_TXT );
            
            
            // Subscribing every analog input means a change in either dimension or the frame rate
            // refreshes the output.
            HORIZONTAL.OnAnalogChange.Add( new InputChangeHandlerWrapper( HORIZONTAL_OnChange_0, false ) );
            VERTICAL.OnAnalogChange.Add( new InputChangeHandlerWrapper( HORIZONTAL_OnChange_0, false ) );
            FRAMES_PER_SECOND.OnAnalogChange.Add( new InputChangeHandlerWrapper( HORIZONTAL_OnChange_0, false ) );
            // Both push and release are wired, so losing sync switches the output to NO_SOURCE_TXT
            // and regaining it restores the formatted size.
            SYNC_DETECTED.OnDigitalPush.Add( new InputChangeHandlerWrapper( HORIZONTAL_OnChange_0, false ) );
            SYNC_DETECTED.OnDigitalRelease.Add( new InputChangeHandlerWrapper( HORIZONTAL_OnChange_0, false ) );
            
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        public override void LogosSimplSharpInitialize()
        {
            
            
        }
        
        public UserModuleClass_FUSION_SSI_INPUT_RESOLUTION_FORMAT ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName , ReferenceID , nEncodingType ) {}
        
        
        /// <summary>
        /// Wraps CEvent so each boolean result comes back as an integer, 1 for true and 0 for
        /// false.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public void Close() { base.Close(); }
            
            public int Reset() { return base.Reset() ? 1 : 0; } 
        
            public int Set() { return base.Set() ? 1 : 0; } 
        
            public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; } 
        }
        
        /// <summary>
        /// Wraps CMutex the same way, returning 1 when WaitForMutex succeeds and 0 otherwise.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            
            public void ReleaseMutex() { base.ReleaseMutex(); }     
        
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; } 
        }
        
    /// <summary>
    /// Returns 1 for a null reference and 0 for any other object.
    /// </summary>
    public int IsNull( object obj )
    { return (obj == null) ? 1 : 0; }
    
}
}
