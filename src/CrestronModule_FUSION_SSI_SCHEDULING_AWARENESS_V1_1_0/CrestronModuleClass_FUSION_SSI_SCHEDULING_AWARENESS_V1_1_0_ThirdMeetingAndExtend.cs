/*
 * Picks a later meeting from the shared meeting table for the third-meeting outputs, and blanks
 * unused table slots. It also builds and sends a meeting end-time change request, decides which
 * extension lengths are offered, and runs a timed wait that clears the extend-busy feedback. All
 * of this works through shared fields of the module object: G_MSMEETINGINFO and G_NEVENTCOUNT hold
 * the table, the G_THIRDMEETING strings cache what was last shown, and G_NNEXTMEETINGSTARTTIME and
 * G_NCURRENTMEETINGENDTIME set the extension limits. Times are compared as minutes since midnight
 * (hour * 60 + minute). A text field counts as blank when it holds a single space.
 */
using System;
using Crestron.SimplSharp;                          	// For Basic SIMPL# Classes
using System.Xml.XPath;
using System.Collections.Generic;


using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;

namespace CrestronModule_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0
{
    public partial class CrestronModuleClass_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0 : SplusObject
    {
        /// <summary>
        /// Scans the meeting table for the first entry whose start and end both lie after the
        /// current time and whose next entry does too, and takes that next entry. It compares the
        /// chosen entry with the cached G_THIRDMEETING strings and pushes the outputs only when
        /// they would change. When no entry qualifies, it blanks the cache and outputs once and
        /// then stays quiet until a meeting qualifies again.
        /// </summary>
        private void FNDISPLAYTHIRDMEETINGINFO (  SplusExecutionContext __context__ )
        { 
            ushort I = 0;
            ushort NCURRENTHOUR = 0;
            ushort NCURRENTMINUTE = 0;
            ushort NCURRENTTIME = 0;
            ushort NSTARTHOUR = 0;
            ushort NSTARTMINUTE = 0;
            ushort NSTARTTIME = 0;
            ushort NENDHOUR = 0;
            ushort NENDMINUTE = 0;
            ushort NENDTIME = 0;
            // Set to 1 only when a qualifying pair of entries is found; it selects between the
            // clear branch and the copy branch below.
            ushort NFOUND = 0;
            // Gates the final output block, so the module outputs are written only when the cached
            // strings were just cleared or replaced.
            ushort NMEETINGDISPLAYCONDITIONMET = 0;
            CrestronString TMPSSUBJECT;
            CrestronString TMPSORGANIZER;
            CrestronString TMPSSTARTTIME;
            CrestronString TMPSENDTIME;
            CrestronString TMPSFORMATTEDTIME;
            CrestronString TMPSRVMEETINGID;
            TMPSSUBJECT  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
            TMPSORGANIZER  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
            TMPSSTARTTIME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 20, this );
            TMPSENDTIME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 20, this );
            TMPSFORMATTEDTIME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 20, this );
            TMPSRVMEETINGID  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
            
            
            __context__.SourceCodeLine = 1017;
            NFOUND = (ushort) (0) ; 
            __context__.SourceCodeLine = 1018;
            NMEETINGDISPLAYCONDITIONMET = (ushort) (0) ; 
            __context__.SourceCodeLine = 1019;
            NCURRENTHOUR = (ushort) (Functions.GetHourNum( )) ; 
            __context__.SourceCodeLine = 1020;
            NCURRENTMINUTE = (ushort) (Functions.GetMinutesNum( )) ; 
            __context__.SourceCodeLine = 1021;
            // Minutes since midnight; for example, 14:30 gives 14 * 60 + 30 = 870.
            NCURRENTTIME = (ushort) (((NCURRENTHOUR * 60) + NCURRENTMINUTE)) ; 
            __context__.SourceCodeLine = 1024;
            ushort __FN_FORSTART_VAL__1 = (ushort) (1);
            ushort __FN_FOREND_VAL__1 = (ushort)G_NEVENTCOUNT; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            // Walks table indexes 1 through G_NEVENTCOUNT inclusive, so the table is read as
            // 1-based.
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I >= __FN_FORSTART_VAL__1) && (I <= __FN_FOREND_VAL__1) ) : ( (I <= __FN_FORSTART_VAL__1) && (I >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 1027;
                NSTARTHOUR = (ushort) (G_MSMEETINGINFO[ I ].NSTARTHOUR) ; 
                __context__.SourceCodeLine = 1028;
                NSTARTMINUTE = (ushort) (G_MSMEETINGINFO[ I ].NSTARTMINUTE) ; 
                __context__.SourceCodeLine = 1029;
                NENDHOUR = (ushort) (G_MSMEETINGINFO[ I ].NENDHOUR) ; 
                __context__.SourceCodeLine = 1030;
                NENDMINUTE = (ushort) (G_MSMEETINGINFO[ I ].NENDMINUTE) ; 
                __context__.SourceCodeLine = 1031;
                NSTARTTIME = (ushort) (((NSTARTHOUR * 60) + NSTARTMINUTE)) ; 
                __context__.SourceCodeLine = 1032;
                NENDTIME = (ushort) (((NENDHOUR * 60) + NENDMINUTE)) ; 
                __context__.SourceCodeLine = 1035;
                // Both the start and the end must be strictly after now. A meeting that has
                // already started fails because its start is not greater than the current time,
                // and so does one starting this exact minute. For example, at 870 an entry running
                // 900 to 930 passes, but one running 860 to 900 does not.
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (NSTARTTIME > NCURRENTTIME ))  && Functions.TestForTrue ( Functions.BoolToInt (NENDTIME > NCURRENTTIME) ) ))) 
                    { 
                    __context__.SourceCodeLine = 1038;
                    NSTARTHOUR = (ushort) (G_MSMEETINGINFO[ I + 1 ].NSTARTHOUR) ; 
                    __context__.SourceCodeLine = 1039;
                    NSTARTMINUTE = (ushort) (G_MSMEETINGINFO[ I + 1 ].NSTARTMINUTE) ; 
                    __context__.SourceCodeLine = 1040;
                    NENDHOUR = (ushort) (G_MSMEETINGINFO[ I + 1 ].NENDHOUR) ; 
                    __context__.SourceCodeLine = 1041;
                    NENDMINUTE = (ushort) (G_MSMEETINGINFO[ I + 1 ].NENDMINUTE) ; 
                    __context__.SourceCodeLine = 1042;
                    NSTARTTIME = (ushort) (((NSTARTHOUR * 60) + NSTARTMINUTE)) ; 
                    __context__.SourceCodeLine = 1043;
                    NENDTIME = (ushort) (((NENDHOUR * 60) + NENDMINUTE)) ; 
                    __context__.SourceCodeLine = 1045;
                    // When the successor is also entirely in the future, the search stops at it.
                    // Otherwise the loop moves on, and the next entry becomes the candidate.
                    if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (NSTARTTIME > NCURRENTTIME ))  && Functions.TestForTrue ( Functions.BoolToInt (NENDTIME > NCURRENTTIME) ) ))) 
                        { 
                        __context__.SourceCodeLine = 1047;
                        NFOUND = (ushort) (1) ; 
                        __context__.SourceCodeLine = 1048;
                        I = (ushort) (I + 1) ; 
                        __context__.SourceCodeLine = 1049;
                        break ; 
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 1024;
                } 
            
            __context__.SourceCodeLine = 1054;
            // Copies the chosen entry into temporaries, so it can be compared with the cached
            // strings without changing the cache.
            MakeString ( TMPSSUBJECT , "{0}", G_MSMEETINGINFO[ I ].SSUBJECT__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 1055;
            MakeString ( TMPSORGANIZER , "{0}", G_MSMEETINGINFO[ I ].SORGANIZER__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 1056;
            MakeString ( TMPSSTARTTIME , "{0}", G_MSMEETINGINFO[ I ].SSTARTTIME__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 1057;
            MakeString ( TMPSENDTIME , "{0}", G_MSMEETINGINFO[ I ].SENDTIME__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 1058;
            // Joins start and end with " - ", so start "A" and end "B" give "A - B". The same
            // pattern is used when the cache is filled, so the two results compare equal for
            // unchanged data.
            MakeString ( TMPSFORMATTEDTIME , "{0} - {1}", G_MSMEETINGINFO[ I ].SSTARTTIME__DOLLAR__ , G_MSMEETINGINFO[ I ].SENDTIME__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 1059;
            MakeString ( TMPSRVMEETINGID , "{0}", G_MSMEETINGINFO[ I ].SRVMEETINGID__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 1061;
            // Nothing qualified. The cache is cleared only if at least one of the five compared
            // strings is not already blank, which keeps repeated calls with no meeting from
            // resending blank outputs.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.Not( NFOUND ) ) && ( ( G_THIRDMEETINGSUBJECT__DOLLAR__ != " " ) || ( G_THIRDMEETINGORGANIZER__DOLLAR__ != " " ) || ( G_THIRDMEETINGSTARTTIME__DOLLAR__ != " " ) || ( G_THIRDMEETINGENDTIME__DOLLAR__ != " " ) || ( G_THIRDMEETINGFORMATTEDTIME__DOLLAR__ != " " ) ) ) ) ) ) 
                
                {
                __context__.SourceCodeLine = 1063;
                MakeString ( G_THIRDMEETINGSUBJECT__DOLLAR__ , "{0}", " " ) ; 
                __context__.SourceCodeLine = 1064;
                MakeString ( G_THIRDMEETINGORGANIZER__DOLLAR__ , "{0}", " " ) ; 
                __context__.SourceCodeLine = 1065;
                MakeString ( G_THIRDMEETINGSTARTTIME__DOLLAR__ , "{0}", " " ) ; 
                __context__.SourceCodeLine = 1066;
                MakeString ( G_THIRDMEETINGENDTIME__DOLLAR__ , "{0}", " " ) ; 
                __context__.SourceCodeLine = 1067;
                MakeString ( G_THIRDMEETINGFORMATTEDTIME__DOLLAR__ , "{0}", " " ) ; 
                __context__.SourceCodeLine = 1068;
                MakeString ( G_THIRDMEETINGRVMEETINGID__DOLLAR__ , "{0}", " " ) ; 
                __context__.SourceCodeLine = 1070;
                // The minute feedbacks show 0 when there is no meeting, rather than the times of
                // the last entry examined.
                NSTARTTIME = (ushort) (0) ; 
                __context__.SourceCodeLine = 1071;
                NENDTIME = (ushort) (0) ; 
                __context__.SourceCodeLine = 1072;
                NMEETINGDISPLAYCONDITIONMET = (ushort) (1) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 1074;
                // A meeting was found. The cache is rewritten only when any of the five compared
                // strings differs from the chosen entry; otherwise the flag stays 0 and the
                // outputs are left as they are.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( NFOUND ) && ( ( G_THIRDMEETINGSUBJECT__DOLLAR__ != TMPSSUBJECT ) || ( G_THIRDMEETINGORGANIZER__DOLLAR__ != TMPSORGANIZER ) || ( G_THIRDMEETINGSTARTTIME__DOLLAR__ != TMPSSTARTTIME ) || ( G_THIRDMEETINGENDTIME__DOLLAR__ != TMPSENDTIME ) || ( G_THIRDMEETINGFORMATTEDTIME__DOLLAR__ != TMPSFORMATTEDTIME ) ) ) ) ) ) 
                    {
                    __context__.SourceCodeLine = 1076;
                    MakeString ( G_THIRDMEETINGSUBJECT__DOLLAR__ , "{0}", G_MSMEETINGINFO[ I ].SSUBJECT__DOLLAR__ ) ; 
                    __context__.SourceCodeLine = 1077;
                    MakeString ( G_THIRDMEETINGORGANIZER__DOLLAR__ , "{0}", G_MSMEETINGINFO[ I ].SORGANIZER__DOLLAR__ ) ; 
                    __context__.SourceCodeLine = 1078;
                    MakeString ( G_THIRDMEETINGSTARTTIME__DOLLAR__ , "{0}", G_MSMEETINGINFO[ I ].SSTARTTIME__DOLLAR__ ) ; 
                    __context__.SourceCodeLine = 1079;
                    MakeString ( G_THIRDMEETINGENDTIME__DOLLAR__ , "{0}", G_MSMEETINGINFO[ I ].SENDTIME__DOLLAR__ ) ; 
                    __context__.SourceCodeLine = 1080;
                    MakeString ( G_THIRDMEETINGFORMATTEDTIME__DOLLAR__ , "{0} - {1}", G_MSMEETINGINFO[ I ].SSTARTTIME__DOLLAR__ , G_MSMEETINGINFO[ I ].SENDTIME__DOLLAR__ ) ; 
                    __context__.SourceCodeLine = 1081;
                    MakeString ( G_THIRDMEETINGRVMEETINGID__DOLLAR__ , "{0}", G_MSMEETINGINFO[ I ].SRVMEETINGID__DOLLAR__ ) ; 
                    __context__.SourceCodeLine = 1082;
                    // Triggers the output block below. NSTARTTIME and NENDTIME still hold the
                    // successor's minutes from the search, so they match the copied strings.
                    NMEETINGDISPLAYCONDITIONMET = (ushort) (1) ; 
                    } 
                
                }
            
            __context__.SourceCodeLine = 1085;
            // Pushes the cached strings to the text outputs, and the minute values to the analog
            // feedbacks, only on the paths that cleared or changed the cache.
            if ( Functions.TestForTrue  ( NMEETINGDISPLAYCONDITIONMET ) )  
                { 
                __context__.SourceCodeLine = 1087;
                THIRD_MEETING_SUBJECT_TXT__DOLLAR__  .UpdateValue ( G_THIRDMEETINGSUBJECT__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 1088;
                THIRD_MEETING_ORGANIZER_TXT__DOLLAR__  .UpdateValue ( G_THIRDMEETINGORGANIZER__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 1089;
                THIRD_MEETING_START_TIME_TXT__DOLLAR__  .UpdateValue ( G_THIRDMEETINGSTARTTIME__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 1090;
                THIRD_MEETING_END_TIME_TXT__DOLLAR__  .UpdateValue ( G_THIRDMEETINGENDTIME__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 1091;
                THIRD_MEETING_FORMATTED_TIME_TXT__DOLLAR__  .UpdateValue ( G_THIRDMEETINGFORMATTEDTIME__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 1092;
                THIRD_MEETING_RV_MEETING_ID_TXT__DOLLAR__  .UpdateValue ( G_THIRDMEETINGRVMEETINGID__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 1094;
                THIRD_MEETING_MINUTES_START_TIME_FB  .Value = (ushort) ( NSTARTTIME ) ; 
                __context__.SourceCodeLine = 1095;
                THIRD_MEETING_MINUTES_END_TIME_FB  .Value = (ushort) ( NENDTIME ) ; 
                } 
            
            
        }
        
    /// <summary>
    /// Resets every table slot from NSTARTPOS up to 48 inclusive: text fields become a single space
    /// and numeric fields become 0. This turns entries that are not part of the current list into
    /// blanks.
    /// </summary>
    private void FNCLEARUNUSEDSLOTS (  SplusExecutionContext __context__, ushort NSTARTPOS ) 
        { 
        
        __context__.SourceCodeLine = 1107;
        ushort __FN_FORSTART_VAL__1 = (ushort) (NSTARTPOS);
        // 48 is the fixed last index this reset touches, regardless of G_NEVENTCOUNT.
        ushort __FN_FOREND_VAL__1 = (ushort)48; 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        // The parameter itself serves as the loop counter. The lower-bound check in the condition
        // stops the loop if the ushort counter wraps around. A start above 48 runs no iterations,
        // and a start of 1 blanks the whole range 1 to 48.
        for ( NSTARTPOS  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (NSTARTPOS >= __FN_FORSTART_VAL__1) && (NSTARTPOS <= __FN_FOREND_VAL__1) ) : ( (NSTARTPOS <= __FN_FORSTART_VAL__1) && (NSTARTPOS >= __FN_FOREND_VAL__1) ) ; NSTARTPOS  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 1109;
            // Each text field is set to a single space, the same blank value the display logic
            // compares against.
            G_MSMEETINGINFO[ NSTARTPOS ] . SROOMID__DOLLAR__ . UpdateValue ( " "  ) ; 
            __context__.SourceCodeLine = 1110;
            G_MSMEETINGINFO[ NSTARTPOS ] . SMEETINGID__DOLLAR__ . UpdateValue ( " "  ) ; 
            __context__.SourceCodeLine = 1111;
            G_MSMEETINGINFO[ NSTARTPOS ] . SRVMEETINGID__DOLLAR__ . UpdateValue ( " "  ) ; 
            __context__.SourceCodeLine = 1112;
            G_MSMEETINGINFO[ NSTARTPOS ] . SSTARTTIME__DOLLAR__ . UpdateValue ( " "  ) ; 
            __context__.SourceCodeLine = 1113;
            G_MSMEETINGINFO[ NSTARTPOS ] . NSTARTHOUR = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1114;
            G_MSMEETINGINFO[ NSTARTPOS ] . NSTARTMINUTE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1115;
            G_MSMEETINGINFO[ NSTARTPOS ] . SENDTIME__DOLLAR__ . UpdateValue ( " "  ) ; 
            __context__.SourceCodeLine = 1116;
            G_MSMEETINGINFO[ NSTARTPOS ] . NENDHOUR = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1117;
            G_MSMEETINGINFO[ NSTARTPOS ] . NENDMINUTE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1118;
            G_MSMEETINGINFO[ NSTARTPOS ] . SSUBJECT__DOLLAR__ . UpdateValue ( " "  ) ; 
            __context__.SourceCodeLine = 1119;
            G_MSMEETINGINFO[ NSTARTPOS ] . SORGANIZER__DOLLAR__ . UpdateValue ( " "  ) ; 
            __context__.SourceCodeLine = 1120;
            // The preset flag is reset as well, so a cleared slot carries no leftover marking.
            G_MSMEETINGINFO[ NSTARTPOS ] . NPRESETMEETING = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1107;
            } 
        
        
        }
        
    /// <summary>
    /// Builds an XML RequestAction asking for a MeetingChange on the given meeting ID, with an
    /// EndTime value in minutes, and sends it out through ACTION_QUERY_TX__DOLLAR__. The request ID
    /// is kept in G_SMEETINGEXTENDREQUESTID__DOLLAR__ so other code in the module can read it.
    /// </summary>
    private void FNEXTENDCURRENTMEETING (  SplusExecutionContext __context__, CrestronString SMEETINGID__DOLLAR__, ushort NCURRENTMEETINGENDTIME , ushort NEXTENTIONTIME ) 
        { 
        ushort TIMETOADD = 0;
        ushort NCURRENTTIME = 0;
        CrestronString ACTIONQUERY;
        ACTIONQUERY  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 500, this );
        
        
        __context__.SourceCodeLine = 1141;
        // For a positive extension, the value sent counts minutes from now to the new end: the
        // time left in the meeting plus the extension.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NEXTENTIONTIME > 0 )) ) ) 
            { 
            __context__.SourceCodeLine = 1143;
            NCURRENTTIME = (ushort) (((Functions.GetHourNum( ) * 60) + Functions.GetMinutesNum( ))) ; 
            __context__.SourceCodeLine = 1144;
            // For example, end 600 (10:00) at now 585 (9:45) gives 15 here, and an extension of 30
            // then makes 45.
            TIMETOADD = (ushort) ((NCURRENTMEETINGENDTIME - NCURRENTTIME)) ; 
            __context__.SourceCodeLine = 1145;
            TIMETOADD = (ushort) ((TIMETOADD + NEXTENTIONTIME)) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 1147;
            // An extension of 0 sends an EndTime of 0.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (NEXTENTIONTIME == 0 )) ) ) 
                { 
                __context__.SourceCodeLine = 1149;
                TIMETOADD = (ushort) (NEXTENTIONTIME) ; 
                } 
            
            }
        
        __context__.SourceCodeLine = 1153;
        // The request ID is the fixed prefix "MeetingExtend" followed by whatever
        // FNCREATEREQUESTID returns, and it is stored in the shared field before the XML is built.
        MakeString ( G_SMEETINGEXTENDREQUESTID__DOLLAR__ , "MeetingExtend{0}", FNCREATEREQUESTID (  __context__ ) ) ; 
        __context__.SourceCodeLine = 1155;
        // Starting with a plain assignment discards anything left in ACTIONQUERY from an earlier
        // call. Each later line appends by formatting the string into itself as {0}.
        MakeString ( ACTIONQUERY , "<RequestAction>" ) ; 
        __context__.SourceCodeLine = 1156;
        MakeString ( ACTIONQUERY , "{0}<RequestID>{1}</RequestID>", ACTIONQUERY , G_SMEETINGEXTENDREQUESTID__DOLLAR__ ) ; 
        __context__.SourceCodeLine = 1157;
        MakeString ( ACTIONQUERY , "{0}<ActionID>MeetingChange</ActionID>", ACTIONQUERY ) ; 
        __context__.SourceCodeLine = 1158;
        MakeString ( ACTIONQUERY , "{0}<Parameters>", ACTIONQUERY ) ; 
        __context__.SourceCodeLine = 1159;
        MakeString ( ACTIONQUERY , "{0}<Parameter ID=\"MeetingID\" Value=\"{1}\" />", ACTIONQUERY , SMEETINGID__DOLLAR__ ) ; 
        __context__.SourceCodeLine = 1160;
        // The {1:d} format writes TIMETOADD as a plain decimal integer, for example Value="45".
        MakeString ( ACTIONQUERY , "{0}<Parameter ID=\"EndTime\" Value=\"{1:d}\" />", ACTIONQUERY , TIMETOADD ) ; 
        __context__.SourceCodeLine = 1161;
        MakeString ( ACTIONQUERY , "{0}</Parameters>", ACTIONQUERY ) ; 
        __context__.SourceCodeLine = 1162;
        MakeString ( ACTIONQUERY , "{0}</RequestAction>", ACTIONQUERY ) ; 
        __context__.SourceCodeLine = 1164;
        // Sends the XML one tag at a time. Each pass removes the text up to and including the
        // first ">" and transmits it, until no ">" is left. Because the message ends with ">", the
        // whole query is sent.
        while ( Functions.TestForTrue  ( ( Functions.Find( ">" , ACTIONQUERY ))) ) 
            { 
            __context__.SourceCodeLine = 1166;
            ACTION_QUERY_TX__DOLLAR__  .UpdateValue ( Functions.Remove ( ">" , ACTIONQUERY )  ) ; 
            __context__.SourceCodeLine = 1167;
            // Pauses between pieces with Delay(10), so the tags go out spaced apart rather than in
            // one burst.
            Functions.Delay (  (int) ( 10 ) ) ; 
            __context__.SourceCodeLine = 1164;
            } 
        
        
        }
        
    /// <summary>
    /// Sets the three extend-permission feedbacks from the gap between the end of the current
    /// meeting and the start of the next one. A longer gap unlocks longer extensions, and no
    /// meeting in progress turns all three off.
    /// </summary>
    private void FNCHECKMEETINGEXTENDVALUES (  SplusExecutionContext __context__ ) 
        { 
        
        __context__.SourceCodeLine = 1174;
        // Every branch under this test writes all three feedbacks, so no stale value survives a
        // call.
        if ( Functions.TestForTrue  ( ( MEETING_IN_PROGRESS_FB  .Value)) ) 
            { 
            __context__.SourceCodeLine = 1176;
            // A next-meeting start of 9999 enables all three extensions without checking any gap.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_NNEXTMEETINGSTARTTIME == 9999 ))  ) ) 
                { 
                __context__.SourceCodeLine = 1178;
                ALLOW_EXTEND_MEETING_15_MINUTES_FB  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 1179;
                ALLOW_EXTEND_MEETING_30_MINUTES_FB  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 1180;
                ALLOW_EXTEND_MEETING_60_MINUTES_FB  .Value = (ushort) ( 1 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 1182;
                // A next-meeting start of 0 is treated the same way: all three extensions are
                // allowed.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_NNEXTMEETINGSTARTTIME == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1184;
                    ALLOW_EXTEND_MEETING_15_MINUTES_FB  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 1185;
                    ALLOW_EXTEND_MEETING_30_MINUTES_FB  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 1186;
                    ALLOW_EXTEND_MEETING_60_MINUTES_FB  .Value = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 1188;
                    // The ushort subtraction is done in int, so a next start earlier than the
                    // current end gives a negative gap, which falls through to the final branch
                    // with everything off. For example, current end 600 and next start 640 leave a
                    // gap of 40, which fails this test.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (  (int) ( ( G_NNEXTMEETINGSTARTTIME - G_NCURRENTMEETINGENDTIME ) ) >= 60 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1190;
                        ALLOW_EXTEND_MEETING_15_MINUTES_FB  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 1191;
                        ALLOW_EXTEND_MEETING_30_MINUTES_FB  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 1192;
                        ALLOW_EXTEND_MEETING_60_MINUTES_FB  .Value = (ushort) ( 1 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 1194;
                        // A gap of at least 30 but under 60 allows the 15- and 30-minute
                        // extensions but not 60. The 40-minute example above lands here.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (  (int) ( ( G_NNEXTMEETINGSTARTTIME - G_NCURRENTMEETINGENDTIME ) ) >= 30 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1196;
                            ALLOW_EXTEND_MEETING_15_MINUTES_FB  .Value = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 1197;
                            ALLOW_EXTEND_MEETING_30_MINUTES_FB  .Value = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 1198;
                            ALLOW_EXTEND_MEETING_60_MINUTES_FB  .Value = (ushort) ( 0 ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1200;
                            // A gap of at least 15 but under 30 allows only the 15-minute
                            // extension.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (  (int) ( ( G_NNEXTMEETINGSTARTTIME - G_NCURRENTMEETINGENDTIME ) ) >= 15 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1202;
                                ALLOW_EXTEND_MEETING_15_MINUTES_FB  .Value = (ushort) ( 1 ) ; 
                                __context__.SourceCodeLine = 1203;
                                ALLOW_EXTEND_MEETING_30_MINUTES_FB  .Value = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 1204;
                                ALLOW_EXTEND_MEETING_60_MINUTES_FB  .Value = (ushort) ( 0 ) ; 
                                } 
                            
                            else 
                                { 
                                // A gap under 15 minutes, including a negative one, allows no
                                // extension.
                                __context__.SourceCodeLine = 1208;
                                ALLOW_EXTEND_MEETING_15_MINUTES_FB  .Value = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 1209;
                                ALLOW_EXTEND_MEETING_30_MINUTES_FB  .Value = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 1210;
                                ALLOW_EXTEND_MEETING_60_MINUTES_FB  .Value = (ushort) ( 0 ) ; 
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            }
        
        else 
            { 
            // With no meeting in progress there is nothing to extend, so all three permissions are
            // cleared.
            __context__.SourceCodeLine = 1215;
            ALLOW_EXTEND_MEETING_15_MINUTES_FB  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1216;
            ALLOW_EXTEND_MEETING_30_MINUTES_FB  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1217;
            ALLOW_EXTEND_MEETING_60_MINUTES_FB  .Value = (ushort) ( 0 ) ; 
            } 
        
        
        }
        
    /// <summary>
    /// Starts the named wait "EXTENDMEETINGWAIT" with a length of 3000 and
    /// EXTENDMEETINGWAIT_Callback as its handler. When the wait expires, the callback below clears
    /// the extend-busy feedback.
    /// </summary>
    private void FNSTARTEXTENDMEETINGWAIT (  SplusExecutionContext __context__ ) 
        { 
        
        __context__.SourceCodeLine = 1223;
        CreateWait ( "EXTENDMEETINGWAIT" , 3000 , EXTENDMEETINGWAIT_Callback ) ;
        
        }
        /// <summary>
        /// Runs when the extend wait expires and sets EXTEND_MEETING_BUSY_FB back to 0. Exceptions
        /// go to the object's catch handler, and the finally handler always runs.
        /// </summary>
        public void EXTENDMEETINGWAIT_CallbackFn( object stateInfo )
        {
        
            try
            {
                // The wait object arrives as the callback state. It supplies the execution context
                // for this thread and is then removed from the object's wait list, so it is no
                // longer tracked once it has fired.
                Wait __Wait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__Wait__);
                __Wait__.RemoveFromList();
                __context__.SourceCodeLine = 1225;
                // Clearing the busy feedback here is the only effect of the wait.
                EXTEND_MEETING_BUSY_FB  .Value = (ushort) ( 0 ) ; 
                
        
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            
        }
        
    }
}
