/*
 * Works out which calendar entry, if any, covers the current clock minute and publishes its
 * details to the module's text and analog outputs. The clock and each entry's start and end
 * hour/minute are each folded into one number of minutes since midnight before they are compared.
 * Module-level current-meeting strings act as a cache between calls, and a single space marks an
 * empty field. Every output is rewritten only when that cache changes (a meeting starts, switches
 * or ends). Otherwise only the remaining-time text and minute count are refreshed. Entries 1
 * through G_NEVENTCOUNT of G_MSMEETINGINFO are read, so the count and those entries should be
 * loaded before the call.
 */
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace CrestronModule_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0
{
    public partial class CrestronModuleClass_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0 : SplusObject
    {
        /// <summary>
        /// Each call starts again from the clock and the cached current-meeting strings. Repeated
        /// calls with nothing changed write only the remaining-time outputs, or nothing at all when
        /// idle.
        /// </summary>
        private void FNDISPLAYCURRENTMEETINGINFO ( SplusExecutionContext __context__ )
            {
            ushort I = 0;
            ushort NTIMEHOURS = 0;
            ushort NTIMEMINUTES = 0;
            ushort NCURRENTMINUTETIME = 0;
            ushort NSTARTHOUR = 0;
            ushort NSTARTMINUTE = 0;
            ushort NENDHOUR = 0;
            ushort NENDMINUTE = 0;
            ushort NMEETINGSTARTTIMEINMINUTES = 0;
            ushort NMEETINGENDTIMEINMINUTES = 0;
            ushort NMEETINGMINUTESREMAINING = 0;
            // These three local flags choose the output path. NMEETINGINPROGRESS marks a match
            // found by the scan. NALLMEETINGSCOMPLETED asks for a rewrite of every output.
            // NNOMEETINGSCHEDULED asks only for the remaining-time refresh.
            ushort NMEETINGINPROGRESS = 0;
            ushort NALLMEETINGSCOMPLETED = 0;
            ushort NNOMEETINGSCHEDULED = 0;
            CrestronString STEMPSUBJECT;
            CrestronString STEMPORGANIZER;
            CrestronString STEMPSTARTTIME;
            CrestronString STEMPENDTIME;
            CrestronString STEMPFORMATTEDTIME;
            CrestronString STEMPRVMEETINGID;
            STEMPSUBJECT  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
            STEMPORGANIZER  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
            STEMPSTARTTIME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 20, this );
            STEMPENDTIME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 20, this );
            STEMPFORMATTEDTIME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 20, this );
            STEMPRVMEETINGID  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
            
            
            __context__.SourceCodeLine = 826;
            NMEETINGINPROGRESS = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 827;
            NALLMEETINGSCOMPLETED = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 828;
            NNOMEETINGSCHEDULED = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 829;
            NTIMEHOURS = (ushort) ( Functions.GetHourNum() ) ; 
            __context__.SourceCodeLine = 830;
            NTIMEMINUTES = (ushort) ( Functions.GetMinutesNum() ) ; 
            __context__.SourceCodeLine = 831;
            // Example: 10:15 gives 10*60+15 = 615. The largest value, at 23:59, is 1439, well
            // inside ushort range.
            NCURRENTMINUTETIME = (ushort) ( ((NTIMEHOURS * 60) + NTIMEMINUTES) ) ; 
            __context__.SourceCodeLine = 833;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)G_NEVENTCOUNT;
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1)
                {
                __context__.SourceCodeLine = 836;
                NSTARTHOUR = (ushort) ( G_MSMEETINGINFO[ I ] .NSTARTHOUR ) ; 
                __context__.SourceCodeLine = 837;
                NSTARTMINUTE = (ushort) ( G_MSMEETINGINFO[ I ] .NSTARTMINUTE ) ; 
                __context__.SourceCodeLine = 838;
                NENDHOUR = (ushort) ( G_MSMEETINGINFO[ I ] .NENDHOUR ) ; 
                __context__.SourceCodeLine = 839;
                NENDMINUTE = (ushort) ( G_MSMEETINGINFO[ I ] .NENDMINUTE ) ; 
                __context__.SourceCodeLine = 840;
                NMEETINGSTARTTIMEINMINUTES = (ushort) ( ((NSTARTHOUR * 60) + NSTARTMINUTE) ) ; 
                __context__.SourceCodeLine = 841;
                NMEETINGENDTIMEINMINUTES = (ushort) ( ((NENDHOUR * 60) + NENDMINUTE) ) ; 
                __context__.SourceCodeLine = 842;
                // This is computed for every entry but used only for the matched one, where end >
                // now keeps the ushort result positive. Example: an end of 660 at now 615 gives
                // 45.
                NMEETINGMINUTESREMAINING = (ushort) ( (NMEETINGENDTIMEINMINUTES - NCURRENTMINUTETIME) ) ; 
                __context__.SourceCodeLine = 845;
                // The start is inclusive and the end exclusive. A 10:00-11:00 entry (600-660)
                // matches at 600 and at 615 but not at 660, so back-to-back meetings never both
                // match the same minute.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt (NMEETINGSTARTTIMEINMINUTES <= NCURRENTMINUTETIME )) && Functions.TestForTrue( Functions.BoolToInt (NMEETINGENDTIMEINMINUTES > NCURRENTMINUTETIME )) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 847;
                    NMEETINGINPROGRESS = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 848;
                    // The in-progress feedback is raised as soon as a match is found. It is
                    // lowered only by the clear branch below.
                    MEETING_IN_PROGRESS_FB  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 849;
                    break ; 
                    } 
                
                __context__.SourceCodeLine = 833;
                }
            
            __context__.SourceCodeLine = 853;
            MakeString ( STEMPSUBJECT , "{0}", G_MSMEETINGINFO[ I ] .SSUBJECT__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 854;
            MakeString ( STEMPORGANIZER , "{0}", G_MSMEETINGINFO[ I ] .SORGANIZER__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 855;
            MakeString ( STEMPSTARTTIME , "{0}", G_MSMEETINGINFO[ I ] .SSTARTTIME__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 856;
            MakeString ( STEMPENDTIME , "{0}", G_MSMEETINGINFO[ I ] .SENDTIME__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 857;
            MakeString ( STEMPFORMATTEDTIME , "{0} - {1}", G_MSMEETINGINFO[ I ] .SSTARTTIME__DOLLAR__ , G_MSMEETINGINFO[ I ] .SENDTIME__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 858;
            MakeString ( STEMPRVMEETINGID , "{0}", G_MSMEETINGINFO[ I ] .SRVMEETINGID__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 860;
            // No meeting is running. The cache is cleared only while some field still holds data,
            // so idle calls after the first clear pass through every branch and write no outputs.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.Not( NMEETINGINPROGRESS )) && Functions.TestForTrue( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( (G_CURRENTMEETINGSUBJECT__DOLLAR__ != " ") )) || Functions.TestForTrue ( Functions.BoolToInt( (G_CURRENTMEETINGORGANIZER__DOLLAR__ != " ") )) || Functions.TestForTrue ( Functions.BoolToInt( (G_CURRENTMEETINGSTARTTIME__DOLLAR__ != " ") )) || Functions.TestForTrue ( Functions.BoolToInt( (G_CURRENTMEETINGENDTIME__DOLLAR__ != " ") )) || Functions.TestForTrue ( Functions.BoolToInt( (G_CURRENTMEETINGFORMATTEDTIME__DOLLAR__ != " ") )) )) )) ) ) 
                { 
                __context__.SourceCodeLine = 862;
                MakeString ( G_CURRENTMEETINGSUBJECT__DOLLAR__ , "{0}", " " ) ; 
                __context__.SourceCodeLine = 863;
                MakeString ( G_CURRENTMEETINGORGANIZER__DOLLAR__ , "{0}", " " ) ; 
                __context__.SourceCodeLine = 864;
                MakeString ( G_CURRENTMEETINGSTARTTIME__DOLLAR__ , "{0}", " " ) ; 
                __context__.SourceCodeLine = 865;
                MakeString ( G_CURRENTMEETINGENDTIME__DOLLAR__ , "{0}", " " ) ; 
                __context__.SourceCodeLine = 866;
                MakeString ( G_CURRENTMEETINGFORMATTEDTIME__DOLLAR__ , "{0}", " " ) ; 
                __context__.SourceCodeLine = 867;
                MakeString ( G_CURRENTMEETINGTIMEREMAINING__DOLLAR__ , "{0}", " " ) ; 
                __context__.SourceCodeLine = 868;
                MakeString ( G_CURRENTMEETINGRVMEETINGID__DOLLAR__ , "{0}", " " ) ; 
                __context__.SourceCodeLine = 869;
                NMEETINGSTARTTIMEINMINUTES = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 870;
                NMEETINGENDTIMEINMINUTES = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 871;
                // In this idle state 9999 is stored, a value outside the 0-1439 minute range used
                // above. The in-progress path stores the real end minute later.
                G_NCURRENTMEETINGENDTIME = (ushort) ( 9999 ) ; 
                __context__.SourceCodeLine = 872;
                NMEETINGMINUTESREMAINING = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 873;
                // Set so the output block below pushes the blanked fields and the zeroed minute
                // values to every output.
                NALLMEETINGSCOMPLETED = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 874;
                MEETING_IN_PROGRESS_FB  .Value = (ushort) ( 0 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 876;
                // A new or changed meeting is running. Only the five subject, organizer and time
                // fields are compared, so a difference in the RV meeting ID alone does not trigger
                // this rewrite.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( NMEETINGINPROGRESS ) && Functions.TestForTrue( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( (G_CURRENTMEETINGSUBJECT__DOLLAR__ != STEMPSUBJECT) )) || Functions.TestForTrue ( Functions.BoolToInt( (G_CURRENTMEETINGORGANIZER__DOLLAR__ != STEMPORGANIZER) )) || Functions.TestForTrue ( Functions.BoolToInt( (G_CURRENTMEETINGSTARTTIME__DOLLAR__ != STEMPSTARTTIME) )) || Functions.TestForTrue ( Functions.BoolToInt( (G_CURRENTMEETINGENDTIME__DOLLAR__ != STEMPENDTIME) )) || Functions.TestForTrue ( Functions.BoolToInt( (G_CURRENTMEETINGFORMATTEDTIME__DOLLAR__ != STEMPFORMATTEDTIME) )) )) )) ) ) 
                    { 
                    __context__.SourceCodeLine = 878;
                    MakeString ( G_CURRENTMEETINGSUBJECT__DOLLAR__ , "{0}", G_MSMEETINGINFO[ I ] .SSUBJECT__DOLLAR__ ) ; 
                    __context__.SourceCodeLine = 879;
                    MakeString ( G_CURRENTMEETINGORGANIZER__DOLLAR__ , "{0}", G_MSMEETINGINFO[ I ] .SORGANIZER__DOLLAR__ ) ; 
                    __context__.SourceCodeLine = 880;
                    MakeString ( G_CURRENTMEETINGSTARTTIME__DOLLAR__ , "{0}", G_MSMEETINGINFO[ I ] .SSTARTTIME__DOLLAR__ ) ; 
                    __context__.SourceCodeLine = 881;
                    MakeString ( G_CURRENTMEETINGENDTIME__DOLLAR__ , "{0}", G_MSMEETINGINFO[ I ] .SENDTIME__DOLLAR__ ) ; 
                    __context__.SourceCodeLine = 882;
                    MakeString ( G_CURRENTMEETINGFORMATTEDTIME__DOLLAR__ , "{0} - {1}", G_MSMEETINGINFO[ I ] .SSTARTTIME__DOLLAR__ , G_MSMEETINGINFO[ I ] .SENDTIME__DOLLAR__ ) ; 
                    __context__.SourceCodeLine = 883;
                    // FNCALCULATETIMEREMAINING turns the minute count into the remaining-time
                    // text. Its format is decided in that method.
                    MakeString ( G_CURRENTMEETINGTIMEREMAINING__DOLLAR__ , "{0}", FNCALCULATETIMEREMAINING (  __context__ , (ushort)( NMEETINGMINUTESREMAINING )) ) ; 
                    __context__.SourceCodeLine = 884;
                    MakeString ( G_CURRENTMEETINGRVMEETINGID__DOLLAR__ , "{0}", G_MSMEETINGINFO[ I ] .SRVMEETINGID__DOLLAR__ ) ; 
                    __context__.SourceCodeLine = 885;
                    NALLMEETINGSCOMPLETED = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 887;
                    // The same meeting is still running, so only the remaining-time text is
                    // refreshed. NNOMEETINGSCHEDULED then selects the partial output path.
                    if ( Functions.TestForTrue  ( ( NMEETINGINPROGRESS )  ) ) 
                        { 
                        __context__.SourceCodeLine = 889;
                        MakeString ( G_CURRENTMEETINGTIMEREMAINING__DOLLAR__ , "{0}", FNCALCULATETIMEREMAINING (  __context__ , (ushort)( NMEETINGMINUTESREMAINING )) ) ; 
                        __context__.SourceCodeLine = 890;
                        NNOMEETINGSCHEDULED = (ushort) ( 1 ) ; 
                        } 
                    
                    }
                
                }
            
            __context__.SourceCodeLine = 893;
            // The full rewrite follows either a clear or the caching of a new meeting. The outputs
            // copy the cache rather than the temp strings, so both cases share this code.
            if ( Functions.TestForTrue  ( ( NALLMEETINGSCOMPLETED )  ) ) 
                { 
                __context__.SourceCodeLine = 895;
                MakeString ( CURRENT_MEETING_SUBJECT_TXT__DOLLAR__ , "{0}", G_CURRENTMEETINGSUBJECT__DOLLAR__ ) ; 
                __context__.SourceCodeLine = 896;
                MakeString ( CURRENT_MEETING_ORGANIZER_TXT__DOLLAR__ , "{0}", G_CURRENTMEETINGORGANIZER__DOLLAR__ ) ; 
                __context__.SourceCodeLine = 897;
                MakeString ( CURRENT_MEETING_START_TIME_TXT__DOLLAR__ , "{0}", G_CURRENTMEETINGSTARTTIME__DOLLAR__ ) ; 
                __context__.SourceCodeLine = 898;
                MakeString ( CURRENT_MEETING_END_TIME_TXT__DOLLAR__ , "{0}", G_CURRENTMEETINGENDTIME__DOLLAR__ ) ; 
                __context__.SourceCodeLine = 899;
                MakeString ( CURRENT_MEETING_FORMATTED_TIME_TXT__DOLLAR__ , "{0}", G_CURRENTMEETINGFORMATTEDTIME__DOLLAR__ ) ; 
                __context__.SourceCodeLine = 900;
                MakeString ( CURRENT_MEETING_TIME_REMAINING_TXT__DOLLAR__ , "{0}", G_CURRENTMEETINGTIMEREMAINING__DOLLAR__ ) ; 
                __context__.SourceCodeLine = 901;
                MakeString ( CURRENT_MEETING_RV_MEETING_ID_TXT__DOLLAR__ , "{0}", G_CURRENTMEETINGRVMEETINGID__DOLLAR__ ) ; 
                __context__.SourceCodeLine = 902;
                // After a clear these are 0. For a running meeting they carry its start and end
                // minutes, e.g. 600 and 660.
                CURRENT_MEETING_MINUTES_START_TIME_FB  .Value = (ushort) ( NMEETINGSTARTTIMEINMINUTES ) ; 
                __context__.SourceCodeLine = 903;
                CURRENT_MEETING_MINUTES_END_TIME_FB  .Value = (ushort) ( NMEETINGENDTIMEINMINUTES ) ; 
                __context__.SourceCodeLine = 904;
                // Only a running meeting writes its real end minute here, because the clear path
                // has already stored 9999.
                if ( Functions.TestForTrue  ( ( NMEETINGINPROGRESS )  ) ) 
                    { 
                    __context__.SourceCodeLine = 904;
                    G_NCURRENTMEETINGENDTIME = (ushort) ( NMEETINGENDTIMEINMINUTES ) ; 
                    } 
                
                __context__.SourceCodeLine = 905;
                CURRENT_MEETING_MINUTES_REMAINING_FB  .Value = (ushort) ( NMEETINGMINUTESREMAINING ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 907;
                // The partial path updates the text and analog remaining-time outputs, e.g. 45 at
                // 10:15 in a meeting ending at 11:00. Subject, times and ID outputs keep their
                // last written values.
                if ( Functions.TestForTrue  ( ( NNOMEETINGSCHEDULED )  ) ) 
                    { 
                    __context__.SourceCodeLine = 909;
                    MakeString ( CURRENT_MEETING_TIME_REMAINING_TXT__DOLLAR__ , "{0}", G_CURRENTMEETINGTIMEREMAINING__DOLLAR__ ) ; 
                    __context__.SourceCodeLine = 910;
                    CURRENT_MEETING_MINUTES_REMAINING_FB  .Value = (ushort) ( NMEETINGMINUTESREMAINING ) ; 
                    }
                
                }
            
            
            }
            
    }
}
