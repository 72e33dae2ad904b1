/*
 * Turns a minute count into display text: each change on the MINUTES analog input runs the
 * handler, which writes either "<prefix> In <n> Minutes" or a fixed "now" message to the
 * FORMATEDTEXT$ string output. LogosSplusInitialize must run first, because it creates every
 * signal and registers it with the base class under its index constant. It also attaches the
 * handler. The prefix comes from the TEXTPREFIX string parameter, and USENOWTEXT is read only
 * while the handler runs.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_COUNTDOWNMINUTEFORMAT
{
    public class UserModuleClass_COUNTDOWNMINUTEFORMAT : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Index keys for each signal's registration list; the input, analog and output lists are
        /// separate, so each can use index 0.
        /// </summary>
        private const uint USENOWTEXT__DigitalInput__ = 0u;
        private const uint MINUTES__AnalogSerialInput__ = 0u;
        private const uint FORMATEDTEXT__DOLLAR____AnalogSerialOutput__ = 0u;
        private const uint TEXTPREFIX__Parameter__ = 10u;
        
        DigitalInput USENOWTEXT;
        
        AnalogInput MINUTES;
        
        StringParameter TEXTPREFIX;
        StringOutput FORMATEDTEXT__DOLLAR__;
        private SplusNVRAM _SplusNVRAM = null;
        
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
            
            
        }
        
        
        object MINUTES_OnChange_0 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__; 
                SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
                
                __context__.SourceCodeLine = 24;
                // UshortValue is unsigned, so any value that fails this test is exactly 0. For
                // example, MINUTES = 5 with the prefix "Room A" gives "Room A In 5 Minutes".
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (MINUTES  .UshortValue > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 25;
                    MakeString ( FORMATEDTEXT__DOLLAR__ , "{0} In {1:d} Minutes", TEXTPREFIX , (ushort)( MINUTES  .UshortValue)) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 27;
                    // Only a count of 0 reaches this point, so only USENOWTEXT decides the result.
                    // When it is low, nothing is written and the output keeps its last text, such
                    // as "... In 1 Minutes".
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( MINUTES  .UshortValue == 0 )) && Functions.TestForTrue ( Functions.BoolToInt( USENOWTEXT  .Value == 1 )) ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 28;
                        MakeString ( FORMATEDTEXT__DOLLAR__ , "Next meeting begins Now") ; 
                        }
                    
                    }
                
                
            
        
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    
    public override void LogosSplusInitialize()
    {
        
        
        SocketInfo __socketinfo__ = new SocketInfo( 1, this );
        InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
        
        _SplusNVRAM = new SplusNVRAM( this );
        
        USENOWTEXT = new Crestron.Logos.SplusObjects.DigitalInput( USENOWTEXT__DigitalInput__, this );
        m_DigitalInputList.Add( USENOWTEXT__DigitalInput__, USENOWTEXT );
        
        MINUTES = new Crestron.Logos.SplusObjects.AnalogInput( MINUTES__AnalogSerialInput__, this );
        m_AnalogInputList.Add( MINUTES__AnalogSerialInput__, MINUTES );
        
        FORMATEDTEXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( FORMATEDTEXT__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( FORMATEDTEXT__DOLLAR____AnalogSerialOutput__, FORMATEDTEXT__DOLLAR__ );
        
        TEXTPREFIX = new Crestron.Logos.SplusObjects.StringParameter( TEXTPREFIX__Parameter__, this );
        m_ParameterList.Add( TEXTPREFIX__Parameter__, TEXTPREFIX );
        
        
        // Only MINUTES changes trigger formatting. Toggling USENOWTEXT while the count stays at 0
        // does not update the output until MINUTES changes again.
        MINUTES.OnAnalogChange.Add( new InputChangeHandlerWrapper( MINUTES_OnChange_0, false ) );
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        // The NVRAM structure declares no fields, but it is still built and handed to the base
        // class.
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    public UserModuleClass_COUNTDOWNMINUTEFORMAT ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    /// <summary>
    /// Returns an int (1 for null, 0 otherwise) instead of a bool.
    /// </summary>
    public int IsNull(object obj)
    {
        return (obj == null) ? 1 : 0;
    }

    /// <summary>
    /// Wrappers that expose the same event and mutex calls but turn bool results into 1 or 0.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public new void Close() { base.Close(); }
        public new int Reset()  { return base.Reset() ? 1 : 0; }
        public new int Set()    { return base.Set() ? 1 : 0; }
        public new int Wait(int timeOutInMs) { return base.Wait(timeOutInMs) ? 1 : 0; }
    }
     public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public new void Close() { base.Close(); }
        public new void ReleaseMutex() { base.ReleaseMutex(); }
        public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
   }
    }
}
