/*
 * Holds the data for one meeting as a fixed-layout S+ structure: three identifier strings, start
 * and end times kept both as text and as separate hour and minute numbers, a subject, an organizer
 * and a numeric preset field. The constructor hands the caller and volatility flag to the base
 * class, then allocates each string field with a fixed ASCII capacity tied to the owning module,
 * leaving the numeric fields at zero.
 */
namespace CrestronModule_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0
{
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class MEETINGSTRUCTURE : Crestron.Logos.SplusObjects.SplusStructureBase
    {
        /// <summary>
        /// Field attributes carry consecutive indices from 0 to 11 in declaration order.
        /// </summary>
        [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString SROOMID__DOLLAR__;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString SMEETINGID__DOLLAR__;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(2, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString SRVMEETINGID__DOLLAR__;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(3, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString SSTARTTIME__DOLLAR__;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(4, false, false)]
        public ushort NSTARTHOUR;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(5, false, false)]
        public ushort NSTARTMINUTE;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(6, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString SENDTIME__DOLLAR__;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(7, false, false)]
        public ushort NENDHOUR;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(8, false, false)]
        public ushort NENDMINUTE;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(9, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString SSUBJECT__DOLLAR__;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(10, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString SORGANIZER__DOLLAR__;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(11, false, false)]
        public ushort NPRESETMEETING;
        
        /// <summary>
        /// Owner is available in the body because the base constructor has already run with the
        /// caller passed in.
        /// </summary>
        public MEETINGSTRUCTURE( Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile ) : base( __caller__, bIsStructureVolatile )
        {
            // Identifier strings get a capacity of 50 characters each; the time strings below get
            // 20.
            SROOMID__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, Owner );
            SMEETINGID__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, Owner );
            SRVMEETINGID__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, Owner );
            SSTARTTIME__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, Owner );
            SENDTIME__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, Owner );
            // Subject and organizer get the widest capacity, 255 characters.
            SSUBJECT__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, Owner );
            SORGANIZER__DOLLAR__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, Owner );
            
            
        }
        
    }
    
}
