/*
 * Turns a meeting record held as tagged text into one entry of the G_MSMEETINGINFO array, and
 * builds time strings and a no-show cancel request from that data. FNPARSEMEETINGINFO takes each
 * field out with FNEXTRACTDATA. It passes the dtStart and dtEnd values through FNFORMATTIME,
 * FNGETHOUR and FNGETMINUTE. Each of those three strips the date and the 'T' from its input, then
 * reads the colon-separated time fields that follow. FNCALCULATETIMEREMAINING turns a minute count
 * into an HH:MM string. FNCHECKDECLINEFORNOSHOW works with clock minutes since midnight and, when
 * a meeting has no occupancy after its grace period, writes a MeetingChange request to
 * ACTION_QUERY_TX$ one tag at a time.
 */
namespace CrestronModule_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0
{
    public partial class CrestronModuleClass_FUSION_SSI_SCHEDULING_AWARENESS_V1_1_0 : Crestron.Logos.SplusObjects.SplusObject
    {
		/// <summary>
		/// Converts a timestamp whose time part follows a 'T' as hour:minute:second into a 12-hour
		/// display string. A time part of 14:05:00 gives "2:05 PM", 00:30:00 gives "12:30 AM" and
		/// 12:00:00 gives "12:00 PM". The hour has no leading zero, and the minute text is copied
		/// as it stands. The string passed in loses its date part, because Remove cuts it out of
		/// that string.
		/// </summary>
		private Crestron.Logos.SplusObjects.CrestronString FNFORMATTIME( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.CrestronString SDATA__DOLLAR__ ) 
			{
			ushort NFROMA = 0;
			ushort NFROMB = 0;
			ushort NLENGTH = 0;
			ushort NHOUR = 0;
			
			Crestron.Logos.SplusObjects.CrestronString STEMPDATASTRING1;
			STEMPDATASTRING1  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 25, this );
			
			Crestron.Logos.SplusObjects.CrestronString STEMPDATASTRING2;
			STEMPDATASTRING2  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 25, this );
			
			Crestron.Logos.SplusObjects.CrestronString STEMPDATASTRING3;
			STEMPDATASTRING3  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
			
			Crestron.Logos.SplusObjects.CrestronString STEMPDATASTRING4;
			STEMPDATASTRING4  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
			
			Crestron.Logos.SplusObjects.CrestronString STEMPDATASTRING5;
			STEMPDATASTRING5  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
			
			Crestron.Logos.SplusObjects.CrestronString SFORMATTEDTIME;
			SFORMATTEDTIME  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
			
			
			__context__.SourceCodeLine = 640;
			NFROMA = (ushort) ( 1 ) ;
			__context__.SourceCodeLine = 641;
			NFROMB = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( "T" , SDATA__DOLLAR__ ) ) ; 
			__context__.SourceCodeLine = 642;
			// The +1 makes the slice include the 'T' itself. If the 'T' is at position 11, the
			// length is 11 and Mid(1, 11) covers the date plus the 'T'.
			NLENGTH = (ushort) ( (NFROMB - NFROMA) + 1 ) ; 
			__context__.SourceCodeLine = 643;
			STEMPDATASTRING1  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Mid( SDATA__DOLLAR__, (int)( NFROMA ) , (int)( NLENGTH ) )  ) ; 
			__context__.SourceCodeLine = 644;
			// Remove cuts everything up to and including the matched text out of SDATA$, so
			// afterwards SDATA$ starts with the hour. Every later Find can therefore search from
			// position 1.
			STEMPDATASTRING2  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Remove ( STEMPDATASTRING1 , SDATA__DOLLAR__ )  ) ; 
			__context__.SourceCodeLine = 646;
			NFROMA = (ushort) ( 1 ) ;
			__context__.SourceCodeLine = 647;
			NFROMB = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( ":" , SDATA__DOLLAR__ , (int)( NFROMA ) ) ) ; 
			__context__.SourceCodeLine = 648;
			// The length runs from the start up to, but not including, the first colon. For
			// "14:05:00" the colon is at 3, so the length is 2 and the hour text is "14".
			// STEMPDATASTRING3 holds only two characters.
			NLENGTH = (ushort) ( NFROMB - NFROMA ) ; 
			__context__.SourceCodeLine = 649;
			STEMPDATASTRING3  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Mid( SDATA__DOLLAR__, (int)( NFROMA ) , (int)( NLENGTH ) )  ) ; 
			__context__.SourceCodeLine = 650;
			NHOUR = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Atoi( STEMPDATASTRING3 ) ) ; 
			__context__.SourceCodeLine = 652;
			// Moves past the hour and its colon. With a start of 1 and a length of 2, the minute
			// search starts at position 4. A second colon must follow the minutes, or the minute
			// slice is not bounded.
			NFROMA = (ushort) ( (NFROMA + NLENGTH) + 1 ) ; 
			__context__.SourceCodeLine = 653;
			NFROMB = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( ":" , SDATA__DOLLAR__ , (int)( NFROMA ) ) ) ; 
			__context__.SourceCodeLine = 654;
			NLENGTH = (ushort) ( NFROMB - NFROMA ) ; 
			__context__.SourceCodeLine = 655;
			STEMPDATASTRING4  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Mid( SDATA__DOLLAR__, (int)( NFROMA ) , (int)( NLENGTH ) )  ) ; 
			__context__.SourceCodeLine = 657;
			// Maps the 24-hour value onto 12 hours. 0 becomes 12 AM, 1 to 11 stay AM, 12 stays 12
			// PM, and 13 to 23 lose 12 and become PM.
			if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( NHOUR == 0 ))  ) ) 
				{ 
				__context__.SourceCodeLine = 659;
				NHOUR = (ushort) ( 12 ) ; 
				__context__.SourceCodeLine = 660;
				STEMPDATASTRING5  .UpdateValue ( "AM"  ) ; 
				} 
			
			else 
				{ 
				__context__.SourceCodeLine = 662;
				if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( NHOUR < 12 ))  ) ) 
					{ 
					__context__.SourceCodeLine = 664;
					STEMPDATASTRING5  .UpdateValue ( "AM"  ) ; 
					} 
				
				else 
					{ 
					__context__.SourceCodeLine = 666;
					if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( NHOUR == 12 ))  ) ) 
						{ 
						__context__.SourceCodeLine = 668;
						STEMPDATASTRING5  .UpdateValue ( "PM"  ) ; 
						} 
					
					else 
						{ 
						__context__.SourceCodeLine = 672;
						NHOUR = (ushort) ( NHOUR - 12 ) ; 
						__context__.SourceCodeLine = 673;
						STEMPDATASTRING5  .UpdateValue ( "PM"  ) ; 
						} 
					
					} 
				
				} 
			
			__context__.SourceCodeLine = 676;
			// {0:d} prints the hour without padding. STEMPDATASTRING4 adds the minute text exactly
			// as it was sliced from the input.
			MakeString ( SFORMATTEDTIME , "{0:d}:{1} {2}", NHOUR , STEMPDATASTRING4 , STEMPDATASTRING5 ) ; 
			__context__.SourceCodeLine = 678;
			return ( SFORMATTEDTIME ) ; 
			
			}
			
		/// <summary>
		/// Uses the same steps as FNFORMATTIME to strip the date and read the text before the first
		/// colon. It returns that value as a 24-hour number with no AM/PM change, so "14:05:00"
		/// gives 14. Like FNFORMATTIME, it removes the date from the string passed in.
		/// </summary>
		private ushort FNGETHOUR( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.CrestronString SDATA__DOLLAR__ ) 
			{
			ushort NFROMA = 0;
			ushort NFROMB = 0;
			ushort NLENGTH = 0;
			ushort NHOUR = 0;
			
			Crestron.Logos.SplusObjects.CrestronString STEMPDATASTRING1;
			STEMPDATASTRING1  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 25, this );
			
			Crestron.Logos.SplusObjects.CrestronString STEMPDATASTRING2;
			STEMPDATASTRING2  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 25, this );
			
			Crestron.Logos.SplusObjects.CrestronString STEMPDATASTRING3;
			STEMPDATASTRING3  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
			
			
			__context__.SourceCodeLine = 688;
			NFROMA = (ushort) ( 1 ) ;
			__context__.SourceCodeLine = 689;
			NFROMB = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( "T" , SDATA__DOLLAR__ ) ) ; 
			__context__.SourceCodeLine = 690;
			NLENGTH = (ushort) ( (NFROMB - NFROMA) + 1 ) ; 
			__context__.SourceCodeLine = 691;
			STEMPDATASTRING1  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Mid( SDATA__DOLLAR__, (int)( NFROMA ) , (int)( NLENGTH ) )  ) ; 
			__context__.SourceCodeLine = 692;
			STEMPDATASTRING2  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Remove ( STEMPDATASTRING1 , SDATA__DOLLAR__ )  ) ; 
			__context__.SourceCodeLine = 694;
			NFROMA = (ushort) ( 1 ) ;
			__context__.SourceCodeLine = 695;
			NFROMB = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( ":" , SDATA__DOLLAR__ , (int)( NFROMA ) ) ) ; 
			__context__.SourceCodeLine = 696;
			NLENGTH = (ushort) ( NFROMB - NFROMA ) ; 
			__context__.SourceCodeLine = 697;
			STEMPDATASTRING3  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Mid( SDATA__DOLLAR__, (int)( NFROMA ) , (int)( NLENGTH ) )  ) ; 
			__context__.SourceCodeLine = 698;
			// Atoi reads the digits in the two-character slice. With no digits the result is 0,
			// which callers cannot tell apart from midnight.
			NHOUR = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Atoi( STEMPDATASTRING3 ) ) ; 
			__context__.SourceCodeLine = 700;
			return (ushort)( NHOUR) ; 
			
			}
			
		/// <summary>
		/// Returns the minute as a number. It skips the hour by finding the first colon and then
		/// reads up to the second colon, so "14:05:00" gives 5. The date part of the passed string
		/// is removed, as in the other time helpers.
		/// </summary>
		private ushort FNGETMINUTE( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.CrestronString SDATA__DOLLAR__ ) 
			{
			ushort NFROMA = 0;
			ushort NFROMB = 0;
			ushort NLENGTH = 0;
			ushort NMINUTE = 0;
			
			Crestron.Logos.SplusObjects.CrestronString STEMPDATASTRING1;
			STEMPDATASTRING1  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 25, this );
			
			Crestron.Logos.SplusObjects.CrestronString STEMPDATASTRING2;
			STEMPDATASTRING2  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 25, this );
			
			Crestron.Logos.SplusObjects.CrestronString STEMPDATASTRING3;
			STEMPDATASTRING3  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
			
			
			__context__.SourceCodeLine = 709;
			NFROMA = (ushort) ( 1 ) ;
			__context__.SourceCodeLine = 710;
			NFROMB = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( "T" , SDATA__DOLLAR__ ) ) ; 
			__context__.SourceCodeLine = 711;
			NLENGTH = (ushort) ( (NFROMB - NFROMA) + 1 ) ; 
			__context__.SourceCodeLine = 712;
			STEMPDATASTRING1  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Mid( SDATA__DOLLAR__, (int)( NFROMA ) , (int)( NLENGTH ) )  ) ; 
			__context__.SourceCodeLine = 713;
			STEMPDATASTRING2  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Remove ( STEMPDATASTRING1 , SDATA__DOLLAR__ )  ) ; 
			__context__.SourceCodeLine = 715;
			NFROMA = (ushort) ( 1 ) ;
			__context__.SourceCodeLine = 716;
			NFROMB = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( ":" , SDATA__DOLLAR__ , (int)( NFROMA ) ) ) ; 
			__context__.SourceCodeLine = 717;
			NLENGTH = (ushort) ( NFROMB - NFROMA ) ; 
			__context__.SourceCodeLine = 718;
			// The new start is one past the first colon. For "14:05:00" this is 4, and the next
			// colon at 6 gives a length of 2.
			NFROMA = (ushort) ( (NFROMA + NLENGTH) + 1 ) ; 
			__context__.SourceCodeLine = 719;
			NFROMB = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Find( ":" , SDATA__DOLLAR__ , (int)( NFROMA ) ) ) ; 
			__context__.SourceCodeLine = 720;
			NLENGTH = (ushort) ( NFROMB - NFROMA ) ; 
			__context__.SourceCodeLine = 721;
			STEMPDATASTRING3  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Mid( SDATA__DOLLAR__, (int)( NFROMA ) , (int)( NLENGTH ) )  ) ; 
			__context__.SourceCodeLine = 722;
			NMINUTE = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Atoi( STEMPDATASTRING3 ) ) ; 
			__context__.SourceCodeLine = 725;
			return (ushort)( NMINUTE) ; 
			
			}
			
		/// <summary>
		/// Fills slot NMEETINGINDEX of G_MSMEETINGINFO from one meeting's tagged text and stamps it
		/// with the room ID. The start and end times are stored twice: once as display strings and
		/// once as hour and minute numbers that comparisons can use.
		/// </summary>
		private void FNPARSEMEETINGINFO( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.CrestronString SMEETINGINFO__DOLLAR__ , Crestron.Logos.SplusObjects.CrestronString SROOMID__DOLLAR__ , ushort NMEETINGINDEX )
			{
			__context__.SourceCodeLine = 732;
			G_MSMEETINGINFO [ NMEETINGINDEX] . SROOMID__DOLLAR__  .UpdateValue ( SROOMID__DOLLAR__  ) ; 
			__context__.SourceCodeLine = 733;
			G_MSMEETINGINFO [ NMEETINGINDEX] . SMEETINGID__DOLLAR__  .UpdateValue ( FNEXTRACTDATA (  __context__ , "<MeetingID>", "</MeetingID>", SMEETINGINFO__DOLLAR__ )  ) ; 
			__context__.SourceCodeLine = 734;
			G_MSMEETINGINFO [ NMEETINGINDEX] . SRVMEETINGID__DOLLAR__  .UpdateValue ( FNEXTRACTDATA (  __context__ , "<RVMeetingID>", "</RVMeetingID>", SMEETINGINFO__DOLLAR__ )  ) ; 
			__context__.SourceCodeLine = 735;
			// Each time helper gets its own fresh FNEXTRACTDATA result, because each helper
			// removes the date part from the string it is given.
			G_MSMEETINGINFO [ NMEETINGINDEX] . SSTARTTIME__DOLLAR__  .UpdateValue ( FNFORMATTIME (  __context__ , FNEXTRACTDATA (  __context__ , "<dtStart>", "</dtStart>", SMEETINGINFO__DOLLAR__ )  )  ) ; 
			__context__.SourceCodeLine = 736;
			// FNGETHOUR stores the 24-hour hour, unlike the 12-hour text in SSTARTTIME$.
			G_MSMEETINGINFO [ NMEETINGINDEX] . NSTARTHOUR = (ushort) ( FNGETHOUR(  __context__ , FNEXTRACTDATA (  __context__ , "<dtStart>", "</dtStart>", SMEETINGINFO__DOLLAR__ ) ) ) ; 
			__context__.SourceCodeLine = 737;
			G_MSMEETINGINFO [ NMEETINGINDEX] . NSTARTMINUTE = (ushort) ( FNGETMINUTE(  __context__ , FNEXTRACTDATA (  __context__ , "<dtStart>", "</dtStart>", SMEETINGINFO__DOLLAR__ ) ) ) ; 
			__context__.SourceCodeLine = 738;
			G_MSMEETINGINFO [ NMEETINGINDEX] . SENDTIME__DOLLAR__  .UpdateValue ( FNFORMATTIME (  __context__ , FNEXTRACTDATA (  __context__ , "<dtEnd>", "</dtEnd>", SMEETINGINFO__DOLLAR__ )  )  ) ; 
			__context__.SourceCodeLine = 739;
			G_MSMEETINGINFO [ NMEETINGINDEX] . NENDHOUR = (ushort) ( FNGETHOUR(  __context__ , FNEXTRACTDATA (  __context__ , "<dtEnd>", "</dtEnd>", SMEETINGINFO__DOLLAR__ ) ) ) ; 
			__context__.SourceCodeLine = 740;
			G_MSMEETINGINFO [ NMEETINGINDEX] . NENDMINUTE = (ushort) ( FNGETMINUTE(  __context__ , FNEXTRACTDATA (  __context__ , "<dtEnd>", "</dtEnd>", SMEETINGINFO__DOLLAR__ ) ) ) ; 
			__context__.SourceCodeLine = 741;
			G_MSMEETINGINFO [ NMEETINGINDEX] . SSUBJECT__DOLLAR__  .UpdateValue ( FNEXTRACTDATA (  __context__ , "<Subject>", "</Subject>", SMEETINGINFO__DOLLAR__ )  ) ; 
			__context__.SourceCodeLine = 742;
			G_MSMEETINGINFO [ NMEETINGINDEX] . SORGANIZER__DOLLAR__  .UpdateValue ( FNEXTRACTDATA (  __context__ , "<Organizer>", "</Organizer>", SMEETINGINFO__DOLLAR__ )  ) ; 
			__context__.SourceCodeLine = 744;
			// Empties the caller's buffer once all fields are copied, so the same record text is
			// not parsed again into a later slot.
			Crestron.Logos.SplusLibrary.Functions.ClearBuffer ( SMEETINGINFO__DOLLAR__ ) ; 
			
			}
			
		/// <summary>
		/// Formats a minute count as HH:MM with two-digit fields. 7 gives "00:07", 60 gives "01:00"
		/// and 135 gives 2 hours and 15 minutes, "02:15". Counts of 6000 or more give a hours field
		/// wider than two digits.
		/// </summary>
		private Crestron.Logos.SplusObjects.CrestronString FNCALCULATETIMEREMAINING( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, ushort NREMAININGMINUTES )
			{
			ushort NHOURS = 0;
			ushort NMINUTES = 0;
			
			Crestron.Logos.SplusObjects.CrestronString STIMEREMAINING;
			STIMEREMAINING  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
			
			
			__context__.SourceCodeLine = 754;
			if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( NREMAININGMINUTES < 60 ))  ) ) 
				{ 
				__context__.SourceCodeLine = 756;
				MakeString ( STIMEREMAINING , "00:{0:d2}", NREMAININGMINUTES ) ; 
				} 
			
			else 
				{ 
				__context__.SourceCodeLine = 758;
				if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( NREMAININGMINUTES == 60 ))  ) ) 
					{ 
					__context__.SourceCodeLine = 760;
					STIMEREMAINING  .UpdateValue ( "01:00"  ) ; 
					} 
				
				else 
					{ 
					__context__.SourceCodeLine = 764;
					// Integer division takes the whole hours, and the subtraction keeps the rest
					// as minutes. This is the same as using modulo 60.
					NHOURS = (ushort) ( NREMAININGMINUTES / 60 ) ; 
					__context__.SourceCodeLine = 765;
					NMINUTES = (ushort) ( NREMAININGMINUTES - (NHOURS * 60) ) ; 
					__context__.SourceCodeLine = 767;
					MakeString ( STIMEREMAINING , "{0:d2}:{1:d2}", NHOURS , NMINUTES ) ; 
					} 
				
				} 
			
			__context__.SourceCodeLine = 770;
			return ( STIMEREMAINING ) ; 
			
			}
			
		/// <summary>
		/// Asks for the current meeting to be ended early when the room stays unoccupied through
		/// the decline-for-no-show period. It acts only while a meeting is in progress and the
		/// enable input is held high. The check is true only during the one minute equal to the
		/// meeting start plus DECLINEFORNOSHOWMINUTES, so it must be called during that minute to
		/// take effect.
		/// </summary>
		private void FNCHECKDECLINEFORNOSHOW( Crestron.Logos.SplusObjects.SplusExecutionContext __context__ )
			{
			ushort NCURRENTTIME = 0;
			ushort NENDTIME = 0;
			
			Crestron.Logos.SplusObjects.CrestronString SACTIONSTRING;
			SACTIONSTRING  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 500, this );
			
			
			__context__.SourceCodeLine = 778;
			if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( Crestron.Logos.SplusLibrary.Functions.TestForTrue( MEETING_IN_PROGRESS_FB.Value ) && Crestron.Logos.SplusLibrary.Functions.TestForTrue( ENABLE_DECLINE_FOR_NO_SHOW_HELD  .Value ) )
			)  ) ) 
				{ 
				__context__.SourceCodeLine = 781;
				// Current clock time as minutes since midnight, for example 9:30 gives 570. This
				// matches the unit of CURRENT_MEETING_MINUTES_START_TIME_FB.
				NCURRENTTIME = (ushort) ( (Crestron.Logos.SplusLibrary.Functions.GetHourNum( ) * 60) + Crestron.Logos.SplusLibrary.Functions.GetMinutesNum( ) ) ; 
				__context__.SourceCodeLine = 782;
				// With a start of 540 and a grace period of 15, the deadline is 555, which is
				// 9:15. The sum is not wrapped at midnight, so a deadline past 1439 never equals
				// the clock value.
				NENDTIME = (ushort) ( CURRENT_MEETING_MINUTES_START_TIME_FB  .Value + DECLINEFORNOSHOWMINUTES  .Value ) ; 
				__context__.SourceCodeLine = 784;
				// Uses exact equality rather than >=, so the request is built only in the deadline
				// minute and not in every later call.
				if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( NCURRENTTIME == NENDTIME ))  ) ) 
					{ 
					__context__.SourceCodeLine = 786;
					// The request is sent only when G_NOCCUPANCY is zero, meaning no occupancy is
					// recorded at the deadline.
					if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.Not( G_NOCCUPANCY ) ))  ) 
						{ 
						__context__.SourceCodeLine = 798;
						SACTIONSTRING  .UpdateValue ( "<RequestAction>"  ) ; 
						__context__.SourceCodeLine = 799;
						// Appends to the text already in SACTIONSTRING by passing it as argument
						// {0}. The ID adds the current hundredths-of-seconds value, padded to six
						// digits, after "MeetingChange".
						MakeString ( SACTIONSTRING , "{0}<RequestID>MeetingChange{1:d6}</RequestID>", SACTIONSTRING , (ushort) ( Crestron.Logos.SplusLibrary.Functions.GetHSeconds( ) ) ) ; 
						__context__.SourceCodeLine = 800;
						SACTIONSTRING  .UpdateValue ( SACTIONSTRING + "<ActionID>MeetingChange</ActionID>"  ) ; 
						__context__.SourceCodeLine = 801;
						SACTIONSTRING  .UpdateValue ( SACTIONSTRING + "<Parameters>"  ) ; 
						__context__.SourceCodeLine = 802;
						SACTIONSTRING  .UpdateValue ( SACTIONSTRING + "<Parameter ID=\"MeetingID\" Value=\"" + G_CURRENTMEETINGRVMEETINGID__DOLLAR__ + "\" />"  ) ; 
						__context__.SourceCodeLine = 803;
						// The request sets the current meeting's end time to 0 and identifies the
						// meeting by G_CURRENTMEETINGRVMEETINGID$.
						SACTIONSTRING  .UpdateValue ( SACTIONSTRING + "<Parameter ID=\"EndTime\" Value=\"0\" />"  ) ; 
						__context__.SourceCodeLine = 804;
						SACTIONSTRING  .UpdateValue ( SACTIONSTRING + "</Parameters>"  ) ; 
						__context__.SourceCodeLine = 805;
						SACTIONSTRING  .UpdateValue ( SACTIONSTRING + "</RequestAction>"  ) ; 
						__context__.SourceCodeLine = 807;
						// Each pass removes the text up to and including the next '>' and writes
						// it to the output. The request goes out one tag at a time until no '>' is
						// left, and any text after the last '>' stays unsent.
						while ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.Find( ">" , SACTIONSTRING ))  ) ) 
							{ 
							__context__.SourceCodeLine = 809;
							ACTION_QUERY_TX__DOLLAR__  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Remove ( ">" , SACTIONSTRING )  ) ; 
							__context__.SourceCodeLine = 810;
							// Delay counts in hundredths of a second, so each tag is followed by a
							// 0.1 second pause before the next one is written.
							Crestron.Logos.SplusLibrary.Functions.Delay (  (int) ( 10 ) ) ; 
							__context__.SourceCodeLine = 807;
							} 
						
						} 
					
					} 
				
				} 
			
			
			}
			
    }
}
