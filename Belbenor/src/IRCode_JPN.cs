/*
 * Builds the brand table for each device category by filling the m_CatList array, which this class
 * inherits from IRCodeManager. For each category the constructor creates a BRAND_LIST array sized
 * to its brand count. It fills each slot with SetValue, passing a brand label and one or more
 * FUNCTION_INDEX members cast to int. It then stores the category name and that array in a fixed
 * m_CatList slot. All of the work happens once, inside the constructor, and nothing here reads the
 * table back.
 */
#region Using directives


#endregion

/// <summary>
/// Subclass whose only member is its constructor; its data ends up in m_CatList, which it takes
/// from IRCodeManager, so any code reading categories goes through the base-class field.
/// </summary>
class IRCode_JPN : IRCodeManager
{
	/// <summary>
	/// Each category block follows the same three steps: allocate the array with an exact length,
	/// fill indexes 0 to length-1 with SetValue, then assign the name and the array to one
	/// m_CatList slot. Adding a brand means raising the array length too, or the new index throws
	/// IndexOutOfRangeException. A length left larger than the filled entries leaves trailing
	/// elements that SetValue never touched.
	/// </summary>
	public IRCode_JPN()
	{
		//TV
		BRAND_LIST[] bl05 = new BRAND_LIST[9];
		// SetValue is called on the array element itself, so what it sets stays in bl05. The first
		// argument is the brand label. The rest are FUNCTION_INDEX values converted to int, and
		// their count differs per brand: one here, two for HITACHI, three for TOSHIBA.
		bl05[0].SetValue( "SONY", (int)FUNCTION_INDEX.TV_SONY );
		bl05[1].SetValue( "HITACHI", (int)FUNCTION_INDEX.TV_HITACHI,
			(int)FUNCTION_INDEX.TV_HITACHI_2);
		bl05[2].SetValue( "MITSUBISHI", (int)FUNCTION_INDEX.TV_MITSUBISHI );
		bl05[3].SetValue( "PANASONIC", (int)FUNCTION_INDEX.TV_PANASONIC,
			(int)FUNCTION_INDEX.TV_PANASONIC_2);
		bl05[4].SetValue( "PIONEER", (int)FUNCTION_INDEX.TV_PIONEER );
		bl05[5].SetValue( "SANYO", (int)FUNCTION_INDEX.TV_SANYO );
		bl05[6].SetValue( "SHARP", (int)FUNCTION_INDEX.TV_SHARP,
			(int)FUNCTION_INDEX.TV_SHARP_2 );
		// TOSHIBA carries three indexes, TV_TOSHIBA, TV_TOSHIBA_2 and TV_TOSHIBA_3, in that order.
		// This makes it the longest TV entry.
		bl05[7].SetValue( "TOSHIBA", (int)FUNCTION_INDEX.TV_TOSHIBA,
			(int)FUNCTION_INDEX.TV_TOSHIBA_2,  (int)FUNCTION_INDEX.TV_TOSHIBA_3);
		bl05[8].SetValue( "VICTOR(JVC)", (int)FUNCTION_INDEX.TV_VICTOR,
			(int)FUNCTION_INDEX.TV_VICTOR_2 );

		// Slot 0 of m_CatList holds TV. The slot number, not the order of these blocks, decides
		// where each category sits in the table.
		m_CatList[0].category_name = "TV";
		m_CatList[0].brand_list = bl05;

		//Projector
		BRAND_LIST[] bl18 = new BRAND_LIST[5];	
		// In each list SONY is entry 0, where the brand appears, and the other brands follow in
		// alphabetical order of their labels. This projector list runs SONY, EPSON, MITSUBISHI,
		// OLYMPUS, SHARP.
		bl18[0].SetValue("SONY", (int)FUNCTION_INDEX.Projector_SONY);
		bl18[1].SetValue("EPSON", (int)FUNCTION_INDEX.Projector_EPSON);
		bl18[2].SetValue("MITSUBISHI", (int)FUNCTION_INDEX.Projector_HITACHI); 
		bl18[3].SetValue("OLYMPUS", (int)FUNCTION_INDEX.Projector_PANASONIC);
		bl18[4].SetValue("SHARP", (int)FUNCTION_INDEX.Projector_SHARP);  
	
		// The label is stored in capitals as "PROJECTOR", while the comment above the block uses
		// mixed case. Only the string assigned here goes into the table.
		m_CatList[1].category_name = "PROJECTOR";
		m_CatList[1].brand_list = bl18;

		//VCR
		BRAND_LIST[] bl02 = new BRAND_LIST[16];
		// SONY is given seven VCR indexes, VCR_SONY through VCR_SONY_7, passed in suffix order.
		// JVC at entry 5 also has seven.
		bl02[0].SetValue( "SONY", (int)FUNCTION_INDEX.VCR_SONY, 
			(int)FUNCTION_INDEX.VCR_SONY_2,	(int)FUNCTION_INDEX.VCR_SONY_3,
			(int)FUNCTION_INDEX.VCR_SONY_4, (int)FUNCTION_INDEX.VCR_SONY_5,
			(int)FUNCTION_INDEX.VCR_SONY_6, (int)FUNCTION_INDEX.VCR_SONY_7 );
		bl02[1].SetValue( "AIWA", (int)FUNCTION_INDEX.VCR_AIWA,
			(int)FUNCTION_INDEX.VCR_AIWA_2, (int)FUNCTION_INDEX.VCR_AIWA_3,
			(int)FUNCTION_INDEX.VCR_AIWA_4);
		bl02[2].SetValue( "FUJITSU", (int)FUNCTION_INDEX.VCR_FUJITSU );
		bl02[3].SetValue( "FUNAI", (int)FUNCTION_INDEX.VCR_FUNAI_2  );	
		bl02[4].SetValue( "HITACHI", (int)FUNCTION_INDEX.VCR_HITACHI,
			(int)FUNCTION_INDEX.VCR_HITACHI_2,
			(int)FUNCTION_INDEX.VCR_HITACHI_3 );
		bl02[5].SetValue( "JVC", (int)FUNCTION_INDEX.VCR_JVC,
			(int)FUNCTION_INDEX.VCR_JVC_2, (int)FUNCTION_INDEX.VCR_JVC_3,
			(int)FUNCTION_INDEX.VCR_JVC_4, (int)FUNCTION_INDEX.VCR_JVC_5,
			(int)FUNCTION_INDEX.VCR_JVC_6, (int)FUNCTION_INDEX.VCR_JVC_7);
		bl02[6].SetValue( "LG", (int)FUNCTION_INDEX.VCR_LG );
		bl02[7].SetValue( "MITSUBISHI", (int)FUNCTION_INDEX.VCR_MITSUBISHI,
			(int)FUNCTION_INDEX.VCR_MITSUBISHI_2,
			(int)FUNCTION_INDEX.VCR_MITSUBISHI_3,
			(int)FUNCTION_INDEX.VCR_MITSUBISHI_4 );
		bl02[8].SetValue( "NEC", (int)FUNCTION_INDEX.VCR_NEC,
			(int)FUNCTION_INDEX.VCR_NEC_2, (int)FUNCTION_INDEX.VCR_NEC_3,
			(int)FUNCTION_INDEX.VCR_NEC_4);
		bl02[9].SetValue( "PANASONIC", (int)FUNCTION_INDEX.VCR_PANASONIC,
			(int)FUNCTION_INDEX.VCR_PANASONIC_2,
			(int)FUNCTION_INDEX.VCR_PANASONIC_3,
			(int)FUNCTION_INDEX.VCR_PANASONIC_4,
			(int)FUNCTION_INDEX.VCR_PANASONIC_5 );
		bl02[10].SetValue( "PHILIPS", (int)FUNCTION_INDEX.VCR_PHILIPS);
		bl02[11].SetValue( "PIONEER", (int)FUNCTION_INDEX.VCR_PIONEER );
		bl02[12].SetValue( "SAMSUNG", (int)FUNCTION_INDEX.VCR_SAMSUNG );
		bl02[13].SetValue( "SANYO", (int)FUNCTION_INDEX.VCR_SANYO,
			(int)FUNCTION_INDEX.VCR_SANYO_2, (int)FUNCTION_INDEX.VCR_SANYO_3,
			(int)FUNCTION_INDEX.VCR_SANYO_4);
		bl02[14].SetValue( "SHARP", (int)FUNCTION_INDEX.VCR_SHARP,
			(int)FUNCTION_INDEX.VCR_SHARP_2,
			(int)FUNCTION_INDEX.VCR_SHARP_3,
			(int)FUNCTION_INDEX.VCR_SHARP_4 );
		bl02[15].SetValue( "TOSHIBA", (int)FUNCTION_INDEX.VCR_TOSHIBA,
			(int)FUNCTION_INDEX.VCR_TOSHIBA_2,
			(int)FUNCTION_INDEX.VCR_TOSHIBA_3,
			(int)FUNCTION_INDEX.VCR_TOSHIBA_4,
			(int)FUNCTION_INDEX.VCR_TOSHIBA_5 );

		// VCR has 16 entries, indexes 0 to 15, matching the array length of 16 set where bl02 is
		// created.
		m_CatList[2].category_name = "VCR";
		m_CatList[2].brand_list = bl02;

		// BD/DVD
		BRAND_LIST[] bl16 = new BRAND_LIST[14];
		// SONY's BD/DVD entry lists eight indexes, DVD_SONY through DVD_SONY_8. The closing
		// parenthesis on its own line has no effect on the call.
		bl16[0].SetValue( "SONY", (int)FUNCTION_INDEX.DVD_SONY,
			(int)FUNCTION_INDEX.DVD_SONY_2,
			(int)FUNCTION_INDEX.DVD_SONY_3,
			(int)FUNCTION_INDEX.DVD_SONY_4,
			(int)FUNCTION_INDEX.DVD_SONY_5,
			(int)FUNCTION_INDEX.DVD_SONY_6,
			(int)FUNCTION_INDEX.DVD_SONY_7,
			(int)FUNCTION_INDEX.DVD_SONY_8
			);
		bl16[1].SetValue( "AIWA", (int)FUNCTION_INDEX.DVD_AIWA );
		bl16[2].SetValue( "DENON", (int)FUNCTION_INDEX.DVD_DENON );
		bl16[3].SetValue( "HITACHI", (int)FUNCTION_INDEX.DVD_HITACHI );
		bl16[4].SetValue( "JVC", (int)FUNCTION_INDEX.DVD_JVC );
		bl16[5].SetValue( "MITSUBISHI", (int)FUNCTION_INDEX.DVD_MITSUBISHI );
		bl16[6].SetValue( "ONKYO", (int)FUNCTION_INDEX.DVD_ONKYO );
		bl16[7].SetValue( "PANASONIC", (int)FUNCTION_INDEX.DVD_PANASONIC,
			(int)FUNCTION_INDEX.DVD_PANASONIC_2,
			(int)FUNCTION_INDEX.DVD_PANASONIC_3);
		bl16[8].SetValue( "PIONEER", (int)FUNCTION_INDEX.DVD_PIONEER,
			(int)FUNCTION_INDEX.DVD_PIONEER_2,
			(int)FUNCTION_INDEX.DVD_PIONEER_3 );
		bl16[9].SetValue( "SAMSUNG", (int)FUNCTION_INDEX.DVD_SAMSUNG,
			(int)FUNCTION_INDEX.DVD_SAMSUNG_2);
		bl16[10].SetValue( "SHARP", (int)FUNCTION_INDEX.DVD_SHARP);
		// The label "SYLVANIA,FUNAI" is one string with a comma in it, so both names share a
		// single entry and a single index, DVD_SYLVANIA_2.
		bl16[11].SetValue( "SYLVANIA,FUNAI", (int)FUNCTION_INDEX.DVD_SYLVANIA_2);
		bl16[12].SetValue( "TOSHIBA", (int)FUNCTION_INDEX.DVD_TOSHIBA,
			(int)FUNCTION_INDEX.DVD_TOSHIBA_2);
		bl16[13].SetValue( "YAMAHA", (int)FUNCTION_INDEX.DVD_YAMAHA);

		// The category label "BD/DVD" contains a slash. This list uses DVD_ members, with
		// DVD_TOSHIBA and DVD_TOSHIBA_2 for TOSHIBA; the DVD-R list further down uses other
		// DVD_TOSHIBA members.
		m_CatList[3].category_name = "BD/DVD";
		m_CatList[3].brand_list = bl16;

		//CD
		BRAND_LIST[] bl19 = new BRAND_LIST[25];
		// The CD list is the second largest here at 25 entries, with indexes 0 to 24. Only TAPE,
		// with 26, is larger.
		bl19[0].SetValue( "SONY", (int)FUNCTION_INDEX.CD_SONY,
			(int)FUNCTION_INDEX.CD_SONY_2,
			(int)FUNCTION_INDEX.CD_SONY_3,
			(int)FUNCTION_INDEX.CD_SONY_4,
			(int)FUNCTION_INDEX.CD_SONY_5
			);
		bl19[1].SetValue( "AIWA", (int)FUNCTION_INDEX.CD_AIWA,
			(int)FUNCTION_INDEX.CD_AIWA_2, 
			(int)FUNCTION_INDEX.CD_AIWA_3,
			(int)FUNCTION_INDEX.CD_AIWA_4
			);
		bl19[2].SetValue( "AKAI", (int)FUNCTION_INDEX.CD_AKAI );
		bl19[3].SetValue( "B&O", (int)FUNCTION_INDEX.CD_BANG );
		bl19[4].SetValue( "DAEWOO", (int)FUNCTION_INDEX.CD_DAEWOO );
		bl19[5].SetValue( "DENON", (int)FUNCTION_INDEX.CD_DENON,
			(int)FUNCTION_INDEX.CD_DENON_2,
			(int)FUNCTION_INDEX.CD_DENON_3,
			(int)FUNCTION_INDEX.CD_DENON_4
			);
		bl19[6].SetValue( "HITACHI", (int)FUNCTION_INDEX.CD_HITACHI);
		bl19[7].SetValue( "JVC", (int)FUNCTION_INDEX.CD_JVC,
			(int)FUNCTION_INDEX.CD_JVC_2,
			(int)FUNCTION_INDEX.CD_JVC_3,
			(int)FUNCTION_INDEX.CD_JVC_4
			);
		// KENWOOD has seven CD indexes, CD_KENWOOD through CD_KENWOOD_7, the most of any CD brand.
		bl19[8].SetValue( "KENWOOD", (int)FUNCTION_INDEX.CD_KENWOOD,
			(int)FUNCTION_INDEX.CD_KENWOOD_2,
			(int)FUNCTION_INDEX.CD_KENWOOD_3,
			(int)FUNCTION_INDEX.CD_KENWOOD_4,
			(int)FUNCTION_INDEX.CD_KENWOOD_5,
			(int)FUNCTION_INDEX.CD_KENWOOD_6,
			(int)FUNCTION_INDEX.CD_KENWOOD_7
			);
		bl19[9].SetValue( "LG", (int)FUNCTION_INDEX.CD_LG);
		bl19[10].SetValue( "MARANTZ", (int)FUNCTION_INDEX.CD_MARANTZ);
		bl19[11].SetValue( "NAKAMICHI", (int)FUNCTION_INDEX.CD_NAKAMICHI);
		// CD_PTX is passed second in the ONKYO entry, between CD_ONKYO and CD_ONKYO_2. Values keep
		// the order written in the call, not the order of their numeric suffixes.
		bl19[12].SetValue( "ONKYO", (int)FUNCTION_INDEX.CD_ONKYO,
			(int)FUNCTION_INDEX.CD_PTX,
			(int)FUNCTION_INDEX.CD_ONKYO_2,
			(int)FUNCTION_INDEX.CD_ONKYO_3);
		bl19[13].SetValue( "PANASONIC", (int)FUNCTION_INDEX.CD_PANASONIC,
			(int)FUNCTION_INDEX.CD_PANASONIC_2,
			(int)FUNCTION_INDEX.CD_PANASONIC_3);
		bl19[14].SetValue( "PHILIPS", (int)FUNCTION_INDEX.CD_PHILIPS);
		bl19[15].SetValue( "PIONEER", (int)FUNCTION_INDEX.CD_PIONEER,
			(int)FUNCTION_INDEX.CD_PIONEER_2,
			(int)FUNCTION_INDEX.CD_PIONEER_3,
			(int)FUNCTION_INDEX.CD_PIONEER_4,
			(int)FUNCTION_INDEX.CD_PIONEER_5);
		bl19[16].SetValue( "SAMSUNG", (int)FUNCTION_INDEX.CD_SAMSUNG);
		bl19[17].SetValue( "SANSUI", (int)FUNCTION_INDEX.CD_SANSUI,
			(int)FUNCTION_INDEX.CD_SANSUI_2
			);
		bl19[18].SetValue( "SANYO", (int)FUNCTION_INDEX.CD_SANYO);
		bl19[19].SetValue( "SHARP", (int)FUNCTION_INDEX.CD_SHARP,
			(int)FUNCTION_INDEX.CD_SHARP_2
			);
		bl19[20].SetValue( "SHEWOOD", (int)FUNCTION_INDEX.CD_SHEWOOD );
		bl19[21].SetValue( "TECHNICS", (int)FUNCTION_INDEX.CD_TECHNICS,
			(int)FUNCTION_INDEX.CD_TECHNICS_2,
			(int)FUNCTION_INDEX.CD_TECHNICS_3,
			(int)FUNCTION_INDEX.CD_TECHNICS_4
			);
		bl19[22].SetValue( "TOSHIBA", (int)FUNCTION_INDEX.CD_TOSHIBA,
			(int)FUNCTION_INDEX.CD_TOSHIBA_2
			);
		bl19[23].SetValue( "UNIVERSUM", (int)FUNCTION_INDEX.CD_UNIVERSUM);
		bl19[24].SetValue( "YAMAHA", (int)FUNCTION_INDEX.CD_YAMAHA,
			(int)FUNCTION_INDEX.CD_YAMAHA_2,
			(int)FUNCTION_INDEX.CD_YAMAHA_3
			);

		// CD goes into slot 5, not slot 4. The m_CatList indexes are fixed positions rather than a
		// running count, so each category must keep its own slot number when blocks are moved or
		// added.
		m_CatList[5].category_name = "CD";
		m_CatList[5].brand_list = bl19;

		//MD
		BRAND_LIST[] bl20 = new BRAND_LIST[14];
		// The MD block reuses the same pattern with 14 entries. Only SONY, KENWOOD and PANASONIC
		// have more than one index.
		bl20[0].SetValue( "SONY", (int)FUNCTION_INDEX.MD_SONY,
			(int)FUNCTION_INDEX.MD_SONY_2,
			(int)FUNCTION_INDEX.MD_SONY_3,
			(int)FUNCTION_INDEX.MD_SONY_4
			);
		bl20[1].SetValue( "AIWA", (int)FUNCTION_INDEX.MD_AIWA );
		bl20[2].SetValue( "AKAI", (int)FUNCTION_INDEX.MD_AKAI );
		bl20[3].SetValue( "DENON", (int)FUNCTION_INDEX.MD_DENON );
		bl20[4].SetValue( "JVC", (int)FUNCTION_INDEX.MD_JVC );
		bl20[5].SetValue( "KENWOOD", (int)FUNCTION_INDEX.MD_KENWOOD,
			(int)FUNCTION_INDEX.MD_KENWOOD_2,
			(int)FUNCTION_INDEX.MD_KENWOOD_3
			);
		bl20[6].SetValue( "MARANTZ", (int)FUNCTION_INDEX.MD_MARANTZ);
		// The closing parenthesis on the next line does not add an argument; ONKYO has just
		// MD_ONKYO.
		bl20[7].SetValue( "ONKYO", (int)FUNCTION_INDEX.MD_ONKYO
			);
		bl20[8].SetValue( "PANASONIC", (int)FUNCTION_INDEX.MD_PANASONIC,
			(int)FUNCTION_INDEX.MD_PANASONIC_2
			);
		bl20[9].SetValue( "PIONEER", (int)FUNCTION_INDEX.MD_PIONEER);
		bl20[10].SetValue( "SANSUI", (int)FUNCTION_INDEX.MD_SANSUI);
		bl20[11].SetValue( "SHARP", (int)FUNCTION_INDEX.MD_SHARP);
		bl20[12].SetValue( "TEAC", (int)FUNCTION_INDEX.MD_TEAC);
		bl20[13].SetValue( "YAMAHA", (int)FUNCTION_INDEX.MD_YAMAHA);

		// MD goes into slot 6, right after CD in slot 5.
		m_CatList[6].category_name = "MD";
		m_CatList[6].brand_list = bl20;

		//CABLE
		BRAND_LIST[] bl06 = new BRAND_LIST[12];
		// Cable brands use CATV_ members even though the category name stored below is "CABLE".
		bl06[0].SetValue( "SONY", (int)FUNCTION_INDEX.CATV_SONY);
		bl06[1].SetValue( "DX ANTENNA", (int)FUNCTION_INDEX.CATV_DX_ANTENNA);
		bl06[2].SetValue( "FUJITSU", (int)FUNCTION_INDEX.CATV_FUJITSU);
		bl06[3].SetValue( "HITACHI", (int)FUNCTION_INDEX.CATV_HITACHI);
		bl06[4].SetValue( "NEC", (int)FUNCTION_INDEX.CATV_NEC);
		bl06[5].SetValue( "PANASONIC", (int)FUNCTION_INDEX.CATV_PANASONIC,
			(int)FUNCTION_INDEX.CATV_PANASONIC_2,
			(int)FUNCTION_INDEX.CATV_PANASONIC_3,
			(int)FUNCTION_INDEX.CATV_PANASONIC_4,
			(int)FUNCTION_INDEX.CATV_PANASONIC_5);
		bl06[6].SetValue( "PIONEER", (int)FUNCTION_INDEX.CATV_PIONEER);
		// The label "SCIENTIFIC ATLANTA" maps to CATV_ATLANTA; the call is split over two lines
		// but is a single SetValue with one index.
		bl06[7].SetValue( "SCIENTIFIC ATLANTA",
			(int)FUNCTION_INDEX.CATV_ATLANTA);
		bl06[8].SetValue( "SUMITOMO", (int)FUNCTION_INDEX.CATV_SUMITOMO,
			(int)FUNCTION_INDEX.CATV_SUMITOMO_2);
		bl06[9].SetValue( "SYNCLAYER", (int)FUNCTION_INDEX.CATV_SYNCLAYER,
			(int)FUNCTION_INDEX.CATV_SYNCLAYER_2);
		bl06[10].SetValue( "TOSHIBA", (int)FUNCTION_INDEX.CATV_TOSHIBA);
		bl06[11].SetValue( "WINERSAT", (int)FUNCTION_INDEX.CATV_WINERSAT);

		// CABLE goes into slot 7.
		m_CatList[7].category_name = "CABLE";
		m_CatList[7].brand_list = bl06;

		//SAT
		BRAND_LIST[] bl07 = new BRAND_LIST[13];
		// SONY's satellite entry mixes SAT_ and BS_ members: SAT_SONY, SAT_SONY_2, SAT_SONY_3,
		// BS_SONY, then SAT_SONY_4. Order is kept as written, so BS_SONY is fourth of five.
		bl07[0].SetValue( "SONY", (int)FUNCTION_INDEX.SAT_SONY,
		(int)FUNCTION_INDEX.SAT_SONY_2,
		(int)FUNCTION_INDEX.SAT_SONY_3,
		(int)FUNCTION_INDEX.BS_SONY,
		(int)FUNCTION_INDEX.SAT_SONY_4);
		bl07[1].SetValue( "AIWA", (int)FUNCTION_INDEX.SAT_AIWA,
			(int)FUNCTION_INDEX.SAT_AIWA_2,
			(int)FUNCTION_INDEX.SAT_AIWA_3);
		bl07[2].SetValue( "DX ANTENNA", (int)FUNCTION_INDEX.SAT_DX_ANTENNA);
		// HITACHI and TOSHIBA (entry 11) likewise pair a SAT_ index with a BS_ index, so a SAT
		// brand can point at members from both groups.
		bl07[3].SetValue( "HITACHI", (int)FUNCTION_INDEX.SAT_HITACHI,
			(int)FUNCTION_INDEX.BS_HITACHI);
		bl07[4].SetValue( "HUMAX", (int)FUNCTION_INDEX.SAT_HUMAX);
		bl07[5].SetValue( "JVC", (int)FUNCTION_INDEX.SAT_JVC,
			(int)FUNCTION_INDEX.SAT_JVC_2);
		bl07[6].SetValue( "MASPRO", (int)FUNCTION_INDEX.SAT_MASPRO);
		bl07[7].SetValue( "NEC", (int)FUNCTION_INDEX.SAT_NEC);
		bl07[8].SetValue( "PANASONIC", (int)FUNCTION_INDEX.SAT_PANASONIC,
			(int)FUNCTION_INDEX.SAT_PANASONIC_2,
			(int)FUNCTION_INDEX.SAT_PANASONIC_3,
			(int)FUNCTION_INDEX.SAT_PANASONIC_4,
			(int)FUNCTION_INDEX.SAT_PANASONIC_5);
		bl07[9].SetValue( "SHARP", (int)FUNCTION_INDEX.SAT_SHARP,
			(int)FUNCTION_INDEX.SAT_SHARP_2,
			(int)FUNCTION_INDEX.SAT_SHARP_3,
			(int)FUNCTION_INDEX.SAT_SHARP_4,
			(int)FUNCTION_INDEX.SAT_SHARP_5);
		bl07[10].SetValue( "SKY PERFECT TV", (int)FUNCTION_INDEX.SAT_SKY);
		bl07[11].SetValue( "TOSHIBA", (int)FUNCTION_INDEX.SAT_TOSHIBA,
			(int)FUNCTION_INDEX.BS_TOSHIBA);
		bl07[12].SetValue( "UNIDEN", (int)FUNCTION_INDEX.SAT_UNIDEN);

		// SAT goes into slot 8 with 13 entries, 0 to 12.
		m_CatList[8].category_name = "SAT";
		m_CatList[8].brand_list = bl07;

		//Light
		BRAND_LIST[] bl09 = new BRAND_LIST[10];
		// The LIGHT list does not start with SONY; with no SONY entry, DAIKO comes first
		// alphabetically. DAIKO has six indexes.
		bl09[0].SetValue( "DAIKO", (int)FUNCTION_INDEX.LIGHT_DAIKO,
			(int)FUNCTION_INDEX.LIGHT_DAIKO_2,
			(int)FUNCTION_INDEX.LIGHT_DAIKO_3,
			(int)FUNCTION_INDEX.LIGHT_DAIKO_4,
			(int)FUNCTION_INDEX.LIGHT_DAIKO_5,
			(int)FUNCTION_INDEX.LIGHT_DAIKO_6);
		bl09[1].SetValue( "KOIZUMI", (int)FUNCTION_INDEX.LIGHT_KOIZUMI,
			(int)FUNCTION_INDEX.LIGHT_KOIZUMI_2);
		// Each named Lutron system is its own entry with one index. Their suffixes run 3, 6, 4, 8,
		// 5 because the entries follow label order, not suffix order.
		bl09[2].SetValue( "LUTRON(GRAFIK EYE)",
			(int)FUNCTION_INDEX.LIGHT_LUTRON_3);
		bl09[3].SetValue( "LUTRON(HOMEWORKS)",
			(int)FUNCTION_INDEX.LIGHT_LUTRON_6);
		bl09[4].SetValue( "LUTRON(RADIORA)",
			(int)FUNCTION_INDEX.LIGHT_LUTRON_4);
		bl09[5].SetValue( "LUTRON(SIVOIA SHADES)",
			(int)FUNCTION_INDEX.LIGHT_LUTRON_8);
		bl09[6].SetValue( "LUTRON(SPACER SYSTEM)",
			(int)FUNCTION_INDEX.LIGHT_LUTRON_5);
		// NEC carries twelve lighting indexes, LIGHT_NEC through LIGHT_NEC_12, the most of any
		// single entry in this constructor.
		bl09[7].SetValue( "NEC", (int)FUNCTION_INDEX.LIGHT_NEC,
			(int)FUNCTION_INDEX.LIGHT_NEC_2,
			(int)FUNCTION_INDEX.LIGHT_NEC_3,
			(int)FUNCTION_INDEX.LIGHT_NEC_4,
			(int)FUNCTION_INDEX.LIGHT_NEC_5,
			(int)FUNCTION_INDEX.LIGHT_NEC_6,
			(int)FUNCTION_INDEX.LIGHT_NEC_7,
			(int)FUNCTION_INDEX.LIGHT_NEC_8,
			(int)FUNCTION_INDEX.LIGHT_NEC_9,
			(int)FUNCTION_INDEX.LIGHT_NEC_10,
			(int)FUNCTION_INDEX.LIGHT_NEC_11,
			(int)FUNCTION_INDEX.LIGHT_NEC_12);
		bl09[8].SetValue( "TAKIZUMI", (int)FUNCTION_INDEX.LIGHT_TAKIZUMI,
			(int)FUNCTION_INDEX.LIGHT_TAKIZUMI_2);
		bl09[9].SetValue( "X10", (int)FUNCTION_INDEX.LIGHT_X10);

		// LIGHT goes into slot 9 with 10 entries.
		m_CatList[9].category_name = "LIGHT";
		m_CatList[9].brand_list = bl09;

		//TAPE
		BRAND_LIST[] bl16Tape = new BRAND_LIST[26];
		// This array is named bl16Tape so it does not clash with bl16, the BD/DVD array declared
		// earlier in the same constructor; both are locals in one scope.
		bl16Tape[0].SetValue( "SONY", (int)FUNCTION_INDEX.TAPE_SONY,
			(int)FUNCTION_INDEX.TAPE_SONY_2,
			(int)FUNCTION_INDEX.TAPE_SONY_3);
		bl16Tape[1].SetValue( "AIWA", (int)FUNCTION_INDEX.TAPE_AIWA,
			(int)FUNCTION_INDEX.TAPE_AIWA_2,
			(int)FUNCTION_INDEX.TAPE_AIWA_3);
		bl16Tape[2].SetValue( "AKAI", (int)FUNCTION_INDEX.TAPE_AKAI);
		bl16Tape[3].SetValue( "B&O", (int)FUNCTION_INDEX.TAPE_BANG);
		bl16Tape[4].SetValue( "DENON", (int)FUNCTION_INDEX.TAPE_DENON,
			(int)FUNCTION_INDEX.TAPE_DENON_2,
			(int)FUNCTION_INDEX.TAPE_DENON_3,
			(int)FUNCTION_INDEX.TAPE_DENON_4);
		bl16Tape[5].SetValue( "HARMAN", (int)FUNCTION_INDEX.TAPE_HARMAN);
		bl16Tape[6].SetValue( "JVC", (int)FUNCTION_INDEX.TAPE_JVC,
			(int)FUNCTION_INDEX.TAPE_JVC_2,
			(int)FUNCTION_INDEX.TAPE_JVC_3
			);
		bl16Tape[7].SetValue( "KENWOOD", (int)FUNCTION_INDEX.TAPE_KENWOOD,
			(int)FUNCTION_INDEX.TAPE_KENWOOD_2,
			(int)FUNCTION_INDEX.TAPE_KENWOOD_3
			);
		bl16Tape[8].SetValue( "LG", (int)FUNCTION_INDEX.TAPE_LG);
		bl16Tape[9].SetValue( "MARANTZ", (int)FUNCTION_INDEX.TAPE_MARANTZ);
		bl16Tape[10].SetValue( "MATSUI", (int)FUNCTION_INDEX.TAPE_MATSUI);
		bl16Tape[11].SetValue( "MISSION", (int)FUNCTION_INDEX.TAPE_MISSION);
		bl16Tape[12].SetValue( "NAD", (int)FUNCTION_INDEX.TAPE_NAD);
		bl16Tape[13].SetValue( "ONKYO", (int)FUNCTION_INDEX.TAPE_ONKYO,
			(int)FUNCTION_INDEX.TAPE_ONKYO_2,
			(int)FUNCTION_INDEX.TAPE_ONKYO_3
			);
		bl16Tape[14].SetValue( "PHILIPS", (int)FUNCTION_INDEX.TAPE_PHILIPS);
		bl16Tape[15].SetValue( "PIONEER", (int)FUNCTION_INDEX.TAPE_PIONEER,
			(int)FUNCTION_INDEX.TAPE_PIONEER_2,
			(int)FUNCTION_INDEX.TAPE_PIONEER_3,
			(int)FUNCTION_INDEX.TAPE_PIONEER_4
			);
		bl16Tape[16].SetValue( "QUADRAL", (int)FUNCTION_INDEX.TAPE_QUADRAL);
		bl16Tape[17].SetValue( "REVOX", (int)FUNCTION_INDEX.TAPE_REVOX);
		bl16Tape[18].SetValue( "SANYO", (int)FUNCTION_INDEX.TAPE_SANYO);
		bl16Tape[19].SetValue( "SCHNEIDER", (int)FUNCTION_INDEX.TAPE_SCHNEIDER);
		bl16Tape[20].SetValue( "SHERWOOD", (int)FUNCTION_INDEX.TAPE_SHERWOOD,
			(int)FUNCTION_INDEX.TAPE_SHERWOOD_2);
		bl16Tape[21].SetValue( "T+A", (int)FUNCTION_INDEX.TAPE_TA);
		bl16Tape[22].SetValue( "TEAC", (int)FUNCTION_INDEX.TAPE_TEAC);
		bl16Tape[23].SetValue( "TECHNICS", (int)FUNCTION_INDEX.TAPE_TECHNICS,
			(int)FUNCTION_INDEX.TAPE_TECHNICS_2);
		bl16Tape[24].SetValue( "UHER", (int)FUNCTION_INDEX.TAPE_UHER,
			(int)FUNCTION_INDEX.TAPE_UHER_2);
		bl16Tape[25].SetValue( "YAMAHA", (int)FUNCTION_INDEX.TAPE_YAMAHA,
			(int)FUNCTION_INDEX.TAPE_YAMAHA_2,
			(int)FUNCTION_INDEX.TAPE_YAMAHA_3);

		// TAPE goes into slot 10. At 26 entries it is the longest list here.
		m_CatList[10].category_name = "TAPE";
		m_CatList[10].brand_list = bl16Tape;

		//DVD-R
		BRAND_LIST[] bl22 = new BRAND_LIST[9];
		// The DVD-R list mixes DVDR_ members with DVD_ members. MITSUBISHI, NEC and TOSHIBA below
		// take DVD_ values.
		bl22[0].SetValue( "SONY", (int)FUNCTION_INDEX.DVDR_SONY,
			(int)FUNCTION_INDEX.DVDR_SONY_2,
			(int)FUNCTION_INDEX.DVDR_SONY_3,
			(int)FUNCTION_INDEX.DVDR_SONY_4,
			(int)FUNCTION_INDEX.DVDR_SONY_5,
			(int)FUNCTION_INDEX.DVDR_SONY_6);
		bl22[1].SetValue( "HITACHI", (int)FUNCTION_INDEX.DVDR_HITACHI);
		bl22[2].SetValue( "JVC", (int)FUNCTION_INDEX.DVDR_JVC,
			(int)FUNCTION_INDEX.DVDR_JVC_2 );
		// MITSUBISHI gets DVD_MITSUBISHI_2 and DVD_MITSUBISHI_3. BD/DVD already uses
		// DVD_MITSUBISHI, so the two categories do not share a value for this brand.
		bl22[3].SetValue( "MITSUBISHI",(int)FUNCTION_INDEX.DVD_MITSUBISHI_2,
			(int)FUNCTION_INDEX.DVD_MITSUBISHI_3 );

		bl22[4].SetValue( "NEC", (int)FUNCTION_INDEX.DVD_NEC );
		bl22[5].SetValue( "PANASONIC", (int)FUNCTION_INDEX.DVDR_PANASONIC,
			(int)FUNCTION_INDEX.DVDR_PANASONIC_2,
			(int)FUNCTION_INDEX.DVDR_PANASONIC_3,
			(int)FUNCTION_INDEX.DVDR_PANASONIC_4,
			(int)FUNCTION_INDEX.DVDR_PANASONIC_5,
			(int)FUNCTION_INDEX.DVDR_PANASONIC_6,
			(int)FUNCTION_INDEX.DVDR_PANASONIC_7,
			(int)FUNCTION_INDEX.DVDR_PANASONIC_8,
			(int)FUNCTION_INDEX.DVDR_PANASONIC_9);
		bl22[6].SetValue( "PIONEER", (int)FUNCTION_INDEX.DVDR_PIONEER,
			(int)FUNCTION_INDEX.DVDR_PIONEER_2,
			(int)FUNCTION_INDEX.DVDR_PIONEER_3);
		bl22[7].SetValue( "SHARP", (int)FUNCTION_INDEX.DVDR_SHARP,
			(int)FUNCTION_INDEX.DVDR_SHARP_2	);
		// TOSHIBA gets DVD_TOSHIBA_3 to DVD_TOSHIBA_5, following on from DVD_TOSHIBA and
		// DVD_TOSHIBA_2 in the BD/DVD list.
		bl22[8].SetValue( "TOSHIBA", (int)FUNCTION_INDEX.DVD_TOSHIBA_3,
			(int)FUNCTION_INDEX.DVD_TOSHIBA_4,
			(int)FUNCTION_INDEX.DVD_TOSHIBA_5);

		// DVD-R goes into slot 13 even though its block comes before TUNER, which uses slot 12.
		m_CatList[13].category_name = "DVD-R";
		m_CatList[13].brand_list = bl22;

		//BD-R
		BRAND_LIST[] bl24 = new BRAND_LIST[3];
		// BD-R is the smallest multi-brand list with three entries, each using BDR_ members.
		bl24[0].SetValue( "SONY", (int)FUNCTION_INDEX.BDR_SONY,
			(int)FUNCTION_INDEX.BDR_SONY_2,
			(int)FUNCTION_INDEX.BDR_SONY_3);
		bl24[1].SetValue( "PANASONIC", (int)FUNCTION_INDEX.BDR_PANASONIC,
			(int)FUNCTION_INDEX.BDR_PANASONIC_2,
			(int)FUNCTION_INDEX.BDR_PANASONIC_3);
		bl24[2].SetValue( "SHARP", (int)FUNCTION_INDEX.BDR_SHARP,
			(int)FUNCTION_INDEX.BDR_SHARP_2);

		// BD-R goes into slot 14, the highest slot index assigned in this constructor.
		m_CatList[14].category_name = "BD-R";
		m_CatList[14].brand_list = bl24;

		//TUNER
		BRAND_LIST[] bl01 = new BRAND_LIST[1];
		// TUNER has a single brand, so bl01 has length 1 and only index 0 is filled, using
		// STB_SONY.
		bl01[0].SetValue( "SONY", (int)FUNCTION_INDEX.STB_SONY);

		// Slot 12 is assigned last, after 13 and 14. Since each assignment names its slot
		// directly, the order of the blocks does not change the final table.
		m_CatList[12].category_name = "TUNER";
		m_CatList[12].brand_list = bl01;
	}
}
