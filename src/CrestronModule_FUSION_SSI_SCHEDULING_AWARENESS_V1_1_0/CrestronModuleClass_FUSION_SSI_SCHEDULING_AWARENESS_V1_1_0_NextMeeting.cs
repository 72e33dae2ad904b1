/*
 * Picks the next upcoming meeting from the shared meeting table and sends its details to the
 * module's outputs, but only when the shown values need to change. FNDISPLAYNEXTMEETINGINFO turns
 * the controller clock and each entry's hours and minutes into minutes since midnight. It takes
 * the first entry in table order that both starts and ends after now, then compares it with the
 * G_NEXTMEETING string globals, which hold what was last shown. Any compared change, or losing the
 * future meeting while something is still shown, rewrites the globals and drives the string
 * outputs and minute feedback; otherwise nothing is sent.
 */
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;

namespace CrestronModule_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0
{
    public partial class CrestronModuleClass_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0 : SplusObject
    {
        #pragma warning disable 219, 414, 649
        /// <summary>
        /// Reads G_NEVENTCOUNT and G_MSMEETINGINFO (1-based), updates the G_NEXTMEETING globals and
        /// G_NNEXTMEETINGSTARTTIME, and drives the NEXT_MEETING outputs only on the paths that set
        /// NMEETINGDISPLAYCONDITIONMET.
        /// </summary>
        private void FNDISPLAYNEXTMEETINGINFO (  SplusExecutionContext __context__ )
        {
            
            ushort NINDIVIDUALMEETINGSTARTHOUR = 0;
            ushort NINDIVIDUALMEETINGSTARTMINUTE = 0;
            ushort NCURRENTHOUR = 0;
            ushort NCURRENTMINUTE = 0;
            // Minutes since midnight for the current time, in the same scale as the per-meeting
            // start and end totals, so the two can be compared directly.
            ushort NCURRENTMINUTETOTAL = 0;
            ushort NINDIVIDUALMEETINGENDHOUR = 0;
            ushort NINDIVIDUALMEETINGENDMINUTE = 0;
            ushort NINDIVIDUALMEETINGSTARTTIME = 0;
            ushort NINDIVIDUALMEETINGENDTIME = 0;
            // Set to 1 only when the loop breaks on a matching entry; it picks the branch below
            // and decides whether G_NNEXTMEETINGSTARTTIME takes the new start minute.
            ushort NFOUNDFUTUREMEETING = 0;
            ushort NINDEX = 0;
            // Gate for the output block at the end; stays 0 when the shown meeting is unchanged,
            // so outputs are not re-sent with the same values.
            ushort NMEETINGDISPLAYCONDITIONMET = 0;
            
            // Scratch copies of the chosen entry's fields, built only so they can be compared with
            // the last-shown globals; subject, organizer and ID allow 255 characters, the time
            // strings 20.
            CrestronString STEMPSUBJECT;
            STEMPSUBJECT  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            CrestronString STEMPORGANIZER;
            STEMPORGANIZER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            CrestronString STEMPSTARTTIME;
            STEMPSTARTTIME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
            
            CrestronString STEMPENDTIME;
            STEMPENDTIME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
            
            CrestronString STEMPFORMATTEDTIME;
            STEMPFORMATTEDTIME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
            
            CrestronString STEMPRVMEETINGID;
            STEMPRVMEETINGID  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            
            __context__.SourceCodeLine = 924;
            NFOUNDFUTUREMEETING = (ushort) (0) ; 
            __context__.SourceCodeLine = 925;
            NMEETINGDISPLAYCONDITIONMET = (ushort) (0) ; 
            __context__.SourceCodeLine = 926;
            NCURRENTHOUR = (ushort) ( Functions.GetHourNum() ) ; 
            __context__.SourceCodeLine = 927;
            NCURRENTMINUTE = (ushort) ( Functions.GetMinutesNum() ) ; 
            __context__.SourceCodeLine = 928;
            // Hours 0 to 23 and minutes 0 to 59 give 0 to 1439, which fits a ushort. Example:
            // 14:30 gives 14*60+30 = 870.
            NCURRENTMINUTETOTAL = (ushort) ( (NCURRENTHOUR * 60) + NCURRENTMINUTE ) ; 
            __context__.SourceCodeLine = 930;
            ushort __FN_FORSTART_VAL__1 = (ushort) (1);
            ushort __FN_FOREND_VAL__1 = (ushort)G_NEVENTCOUNT;
            int __FN_FORSTEP_VAL__1 = (int)1;
            // The step is fixed at 1, so only the ascending test applies: NINDEX runs from 1 up to
            // G_NEVENTCOUNT inclusive. When a match breaks the loop, NINDEX is left on that entry
            // for the reads below.
            for ( NINDEX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (NINDEX  >= __FN_FORSTART_VAL__1) && (NINDEX  <= __FN_FOREND_VAL__1) ) : ( (NINDEX  <= __FN_FORSTART_VAL__1) && (NINDEX  >= __FN_FOREND_VAL__1) ) ; NINDEX  += (ushort)__FN_FORSTEP_VAL__1)
                { 
                __context__.SourceCodeLine = 933;
                NINDIVIDUALMEETINGSTARTHOUR = (ushort) ( G_MSMEETINGINFO[ NINDEX ].@NSTARTHOUR ) ; 
                __context__.SourceCodeLine = 934;
                NINDIVIDUALMEETINGSTARTMINUTE = (ushort) ( G_MSMEETINGINFO[ NINDEX ].@NSTARTMINUTE ) ; 
                __context__.SourceCodeLine = 935;
                NINDIVIDUALMEETINGENDHOUR = (ushort) ( G_MSMEETINGINFO[ NINDEX ].@NENDHOUR ) ; 
                __context__.SourceCodeLine = 936;
                NINDIVIDUALMEETINGENDMINUTE = (ushort) ( G_MSMEETINGINFO[ NINDEX ].@NENDMINUTE ) ; 
                __context__.SourceCodeLine = 937;
                // Same minute-of-day scale as NCURRENTMINUTETOTAL. Example: a 15:00 start gives
                // 900 and a 16:00 end gives 960.
                NINDIVIDUALMEETINGSTARTTIME = (ushort) ( (NINDIVIDUALMEETINGSTARTHOUR * 60) + NINDIVIDUALMEETINGSTARTMINUTE ) ; 
                __context__.SourceCodeLine = 938;
                NINDIVIDUALMEETINGENDTIME = (ushort) ( (NINDIVIDUALMEETINGENDHOUR * 60) + NINDIVIDUALMEETINGENDMINUTE ) ; 
                __context__.SourceCodeLine = 940;
                // Both start and end must be later than now, so a meeting already in progress is
                // skipped. With now at 870, 14:00-15:00 (840-900) fails and 15:00-16:00 (900-960)
                // is taken. An entry whose end minute is lower than its start, such as 23:00-00:30
                // (1380, 30), also fails while now is 30 or later.
                if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (NINDIVIDUALMEETINGSTARTTIME > NCURRENTMINUTETOTAL) ) && Functions.TestForTrue ( Functions.BoolToInt (NINDIVIDUALMEETINGENDTIME > NCURRENTMINUTETOTAL) ) ) ) ) 
                    { 
                    __context__.SourceCodeLine = 942;
                    NFOUNDFUTUREMEETING = (ushort) (1) ; 
                    __context__.SourceCodeLine = 943;
                    // Stops at the first match in table order, not at the earliest start time.
                    break ; 
                    } 
                
                __context__.SourceCodeLine = 930;
                }
            
            __context__.SourceCodeLine = 947;
            // Builds the comparison copies from the entry at NINDEX. The formatted copy uses the
            // same "start - end" pattern later written into G_NEXTMEETINGFORMATTEDTIME, so the two
            // compare equal when nothing changed.
            MakeString ( STEMPSUBJECT , "{0}", G_MSMEETINGINFO[ NINDEX ] . SSUBJECT__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 948;
            MakeString ( STEMPORGANIZER , "{0}", G_MSMEETINGINFO[ NINDEX ] . SORGANIZER__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 949;
            MakeString ( STEMPSTARTTIME , "{0}", G_MSMEETINGINFO[ NINDEX ] . SSTARTTIME__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 950;
            MakeString ( STEMPENDTIME , "{0}", G_MSMEETINGINFO[ NINDEX ] . SENDTIME__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 951;
            MakeString ( STEMPFORMATTEDTIME , "{0} - {1}", G_MSMEETINGINFO[ NINDEX ] . SSTARTTIME__DOLLAR__ , G_MSMEETINGINFO[ NINDEX ] . SENDTIME__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 952;
            MakeString ( STEMPRVMEETINGID , "{0}", G_MSMEETINGINFO[ NINDEX ] . SRVMEETINGID__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 954;
            // A single space " " stands for an empty field. This branch runs only when no future
            // meeting was found and at least one of the five shown fields is not yet " ". Once
            // every field is " ", later calls with no meeting send nothing.
            if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.Not( NFOUNDFUTUREMEETING ) ) && Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (G_NEXTMEETINGSUBJECT__DOLLAR__  !=  " " ) ) || Functions.TestForTrue ( Functions.BoolToInt (G_NEXTMEETINGORGANIZER__DOLLAR__  !=  " " ) ) ) ) || Functions.TestForTrue ( Functions.BoolToInt (G_NEXTMEETINGSTARTTIME__DOLLAR__  !=  " " ) ) ) ) || Functions.TestForTrue ( Functions.BoolToInt (G_NEXTMEETINGENDTIME__DOLLAR__  !=  " " ) ) ) ) || Functions.TestForTrue ( Functions.BoolToInt (G_NEXTMEETINGFORMATTEDTIME__DOLLAR__  !=  " " ) ) ) ) ) ) ) 
                { 
                __context__.SourceCodeLine = 956;
                // All six globals are blanked, including the RV meeting ID, which is not part of
                // the test above.
                G_NEXTMEETINGSUBJECT__DOLLAR__  .UpdateValue ( " "  ) ; 
                __context__.SourceCodeLine = 957;
                G_NEXTMEETINGORGANIZER__DOLLAR__  .UpdateValue ( " "  ) ; 
                __context__.SourceCodeLine = 958;
                G_NEXTMEETINGSTARTTIME__DOLLAR__  .UpdateValue ( " "  ) ; 
                __context__.SourceCodeLine = 959;
                G_NEXTMEETINGENDTIME__DOLLAR__  .UpdateValue ( " "  ) ; 
                __context__.SourceCodeLine = 960;
                G_NEXTMEETINGFORMATTEDTIME__DOLLAR__  .UpdateValue ( " "  ) ; 
                __context__.SourceCodeLine = 961;
                G_NEXTMEETINGRVMEETINGID__DOLLAR__  .UpdateValue ( " "  ) ; 
                __context__.SourceCodeLine = 963;
                // Zeroing the locals makes the start and end minute feedback below read 0 when the
                // display is cleared.
                NINDIVIDUALMEETINGSTARTHOUR = (ushort) (0) ; 
                __context__.SourceCodeLine = 964;
                NINDIVIDUALMEETINGSTARTMINUTE = (ushort) (0) ; 
                __context__.SourceCodeLine = 965;
                NINDIVIDUALMEETINGENDHOUR = (ushort) (0) ; 
                __context__.SourceCodeLine = 966;
                NINDIVIDUALMEETINGENDMINUTE = (ushort) (0) ; 
                __context__.SourceCodeLine = 967;
                NINDIVIDUALMEETINGSTARTTIME = (ushort) (0) ; 
                __context__.SourceCodeLine = 968;
                // 9999 lies above every minute-of-day value, whose highest is 1439, so it stays
                // apart from any real start time.
                G_NNEXTMEETINGSTARTTIME = (ushort) (9999) ; 
                __context__.SourceCodeLine = 969;
                NINDIVIDUALMEETINGENDTIME = (ushort) (0) ; 
                __context__.SourceCodeLine = 971;
                NMEETINGDISPLAYCONDITIONMET = (ushort) (1) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 973;
                // Runs only when a future meeting was found and at least one of subject,
                // organizer, start, end or formatted time differs from what is shown. The RV
                // meeting ID is not compared, so a change in the ID alone does not trigger an
                // update.
                if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( NFOUNDFUTUREMEETING ) && Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (G_NEXTMEETINGSUBJECT__DOLLAR__  !=  STEMPSUBJECT ) ) || Functions.TestForTrue ( Functions.BoolToInt (G_NEXTMEETINGORGANIZER__DOLLAR__  !=  STEMPORGANIZER ) ) ) ) || Functions.TestForTrue ( Functions.BoolToInt (G_NEXTMEETINGSTARTTIME__DOLLAR__  !=  STEMPSTARTTIME ) ) ) ) || Functions.TestForTrue ( Functions.BoolToInt (G_NEXTMEETINGENDTIME__DOLLAR__  !=  STEMPENDTIME ) ) ) ) || Functions.TestForTrue ( Functions.BoolToInt (G_NEXTMEETINGFORMATTEDTIME__DOLLAR__  !=  STEMPFORMATTEDTIME ) ) ) ) ) ) ) 
                    { 
                    __context__.SourceCodeLine = 975;
                    G_NEXTMEETINGSUBJECT__DOLLAR__  .UpdateValue ( G_MSMEETINGINFO[ NINDEX ] . SSUBJECT__DOLLAR__  )  ; 
                    __context__.SourceCodeLine = 976;
                    G_NEXTMEETINGORGANIZER__DOLLAR__  .UpdateValue ( G_MSMEETINGINFO[ NINDEX ] . SORGANIZER__DOLLAR__  )  ; 
                    __context__.SourceCodeLine = 977;
                    G_NEXTMEETINGSTARTTIME__DOLLAR__  .UpdateValue ( G_MSMEETINGINFO[ NINDEX ] . SSTARTTIME__DOLLAR__  )  ; 
                    __context__.SourceCodeLine = 978;
                    G_NEXTMEETINGENDTIME__DOLLAR__  .UpdateValue ( G_MSMEETINGINFO[ NINDEX ] . SENDTIME__DOLLAR__  )  ; 
                    __context__.SourceCodeLine = 979;
                    // The formatted time is rebuilt from the entry, not copied from
                    // STEMPFORMATTEDTIME, using the same "{0} - {1}" pattern.
                    MakeString ( G_NEXTMEETINGFORMATTEDTIME__DOLLAR__ , "{0} - {1}", G_MSMEETINGINFO[ NINDEX ] . SSTARTTIME__DOLLAR__ , G_MSMEETINGINFO[ NINDEX ] . SENDTIME__DOLLAR__ ) ; 
                    __context__.SourceCodeLine = 980;
                    G_NEXTMEETINGRVMEETINGID__DOLLAR__  .UpdateValue ( G_MSMEETINGINFO[ NINDEX ] . SRVMEETINGID__DOLLAR__  )  ; 
                    __context__.SourceCodeLine = 982;
                    // Re-reads the same NINDEX entry as the loop's last pass, so these minute
                    // totals equal the ones that met the future-meeting test.
                    NINDIVIDUALMEETINGSTARTHOUR = (ushort) ( G_MSMEETINGINFO[ NINDEX ].@NSTARTHOUR ) ; 
                    __context__.SourceCodeLine = 983;
                    NINDIVIDUALMEETINGSTARTMINUTE = (ushort) ( G_MSMEETINGINFO[ NINDEX ].@NSTARTMINUTE ) ; 
                    __context__.SourceCodeLine = 984;
                    NINDIVIDUALMEETINGENDHOUR = (ushort) ( G_MSMEETINGINFO[ NINDEX ].@NENDHOUR ) ; 
                    __context__.SourceCodeLine = 985;
                    NINDIVIDUALMEETINGENDMINUTE = (ushort) ( G_MSMEETINGINFO[ NINDEX ].@NENDMINUTE ) ; 
                    __context__.SourceCodeLine = 986;
                    NINDIVIDUALMEETINGSTARTTIME = (ushort) ( (NINDIVIDUALMEETINGSTARTHOUR * 60) + NINDIVIDUALMEETINGSTARTMINUTE ) ; 
                    __context__.SourceCodeLine = 987;
                    NINDIVIDUALMEETINGENDTIME = (ushort) ( (NINDIVIDUALMEETINGENDHOUR * 60) + NINDIVIDUALMEETINGENDMINUTE ) ; 
                    __context__.SourceCodeLine = 989;
                    NMEETINGDISPLAYCONDITIONMET = (ushort) (1) ; 
                    } 
                
                }
            
            __context__.SourceCodeLine = 992;
            // Sends the globals, not the scratch strings, so both the clear and the update paths
            // share this one send.
            if ( Functions.TestForTrue  ( ( NMEETINGDISPLAYCONDITIONMET )  ) ) 
                { 
                __context__.SourceCodeLine = 994;
                NEXT_MEETING_SUBJECT_TXT__DOLLAR__  .UpdateValue ( G_NEXTMEETINGSUBJECT__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 995;
                NEXT_MEETING_ORGANIZER_TXT__DOLLAR__  .UpdateValue ( G_NEXTMEETINGORGANIZER__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 996;
                NEXT_MEETING_START_TIME_TXT__DOLLAR__  .UpdateValue ( G_NEXTMEETINGSTARTTIME__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 997;
                NEXT_MEETING_END_TIME_TXT__DOLLAR__  .UpdateValue ( G_NEXTMEETINGENDTIME__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 998;
                NEXT_MEETING_FORMATTED_TIME_TXT__DOLLAR__  .UpdateValue ( G_NEXTMEETINGFORMATTEDTIME__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 999;
                NEXT_MEETING_RV_MEETING_ID_TXT__DOLLAR__  .UpdateValue ( G_NEXTMEETINGRVMEETINGID__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 1001;
                // Analog feedback in minutes since midnight. It gives 0 after a clear and, for
                // example, 900 for a 15:00 start.
                NEXT_MEETING_MINUTES_START_TIME_FB  .Value = (ushort) ( NINDIVIDUALMEETINGSTARTTIME ) ; 
                __context__.SourceCodeLine = 1002;
                // When the display was just cleared, G_NNEXTMEETINGSTARTTIME keeps the 9999 set
                // above instead of being overwritten with 0.
                if ( Functions.TestForTrue  ( ( NFOUNDFUTUREMEETING )  ) ) 
                    {
                    __context__.SourceCodeLine = 1002;
                    G_NNEXTMEETINGSTARTTIME = (ushort) ( NINDIVIDUALMEETINGSTARTTIME ) ; 
                    }
                
                __context__.SourceCodeLine = 1003;
                // End minute feedback, in the same scale as the start feedback. It gives 0 after a
                // clear and, for example, 960 for a 16:00 end.
                NEXT_MEETING_MINUTES_END_TIME_FB  .Value = (ushort) ( NINDIVIDUALMEETINGENDTIME ) ; 
                } 
            
            
            }
            
        
        
    }
}
