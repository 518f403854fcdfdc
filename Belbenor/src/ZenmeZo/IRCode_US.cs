/*
 * Builds the United States infrared code table. The constructor fills twelve category slots of the
 * inherited m_CatList, giving each one a category name and an array of BRAND_LIST entries. Each
 * entry pairs a brand string with an int array of code numbers. The class has no lookup or
 * selection logic, so the table is complete as soon as an IRCode_US is constructed. The base class
 * constructor runs before this body, so m_CatList must already reach index 11 by then. Every
 * category follows the same steps: allocate an array of exact length, fill each index once, then
 * store the name and the array in the slot.
 */
using System.Windows.Forms;

namespace ZenmeZo
{
	/// <summary>
	/// 지역별 IRCODE 선정을 위한 클래스
	/// 미국의 경우...
	/// </summary>
	class IRCode_US : IRCodeManager
	{
		/// <summary>
		/// 생성자로 초기화 완료되도록 한다.
		/// </summary>
		public IRCode_US()
		{			
			// The length 121 has to match the SetValue calls below exactly, because indexes run
			// from 0 to 120. A call on index 121 would throw IndexOutOfRangeException. A length
			// larger than the number of entries filled would leave elements at the tail in their
			// default state, with no name or codes set. To add a brand, raise this number by one
			// and append the next index.
			BRAND_LIST[] brand_list1 = new BRAND_LIST[121];
			// SetValue is called directly on the freshly allocated element, with no new. That
			// works only when BRAND_LIST is a value type, because the call then updates the
			// element stored in the array. SONY sits at index 0 here and at index 0 of most
			// category lists below. The remaining brands follow, largely in alphabetical order.
			brand_list1[0].SetValue( "SONY",   new int[]{8201});
			brand_list1[1].SetValue( "ABEX",   new int[]{8106});
			// A brand can carry any number of codes. Here ADMIRAL receives five values, so its int
			// array has length 5. The values stay in the order written, and nothing in this class
			// sorts them or removes repeats.
			brand_list1[2].SetValue( "ADMIRAL",   new int[]{8002, 8009, 8014, 8104, 8121});
			brand_list1[3].SetValue( "ADVENT",   new int[]{8123, 8133});
			brand_list1[4].SetValue( "ADVENTURA",   new int[]{8109});
			brand_list1[5].SetValue( "AIWA",   new int[]{8115});
			brand_list1[6].SetValue( "AKAI",   new int[]{8003});
			brand_list1[7].SetValue( "A MARK",   new int[]{8104});
			// The same number can belong to many brands: 8104 is listed for A MARK, ANAM, AOC,
			// ARCHER and more than a dozen others in this list. A code value alone therefore does
			// not identify a single brand within a category.
			brand_list1[8].SetValue( "ANAM",   new int[]{8104});
			brand_list1[9].SetValue( "AOC",   new int[]{8012, 8104});
			brand_list1[10].SetValue( "APEX",   new int[]{8117, 8130});
			brand_list1[11].SetValue( "ARCHER",   new int[]{8104});
			brand_list1[12].SetValue( "AUDINAC",   new int[]{8034});
			brand_list1[13].SetValue( "AUDIOVOX",   new int[]{8104, 8124});
			brand_list1[14].SetValue( "BELL & HOWELL",   new int[]{8009, 8014, 8038});
			brand_list1[15].SetValue( "BROKSONIC",   new int[]{8003, 8012, 8075, 8104});
			brand_list1[16].SetValue( "CANDLE",   new int[]{8109, 8110});
			brand_list1[17].SetValue( "CCE",   new int[]{8011, 8041, 8063, 8072, 8073});
			// GE's values are not ascending: 8107 and 8108 come before 8002. Index 0 of this array
			// is 8107, because the order is kept as written rather than normalized.
			brand_list1[18].SetValue( "CINERAL",   new int[]{8034, 8035});
			brand_list1[19].SetValue( "CITIZEN",   new int[]{8109, 8110});
			brand_list1[20].SetValue( "COBY",   new int[]{8143});
			brand_list1[21].SetValue( "CRAIG",   new int[]{8020, 8021, 8022, 8023});
			brand_list1[22].SetValue( "CROSLEX",   new int[]{8011});
			brand_list1[23].SetValue( "CROWN",   new int[]{8023});
			brand_list1[24].SetValue( "CTX",   new int[]{8104});
			brand_list1[25].SetValue( "CURTIS MATHIS",   new int[]{8003, 8019, 8023});
			brand_list1[26].SetValue( "DAEWOO",   new int[]{8003, 8035, 8036, 8041, 8073, 8119});
			brand_list1[27].SetValue( "DAYTRON",   new int[]{8013});
			brand_list1[28].SetValue( "DUKANE",   new int[]{8106});
			brand_list1[29].SetValue( "DURABRAND",   new int[]{8080, 8081, 8092});
			brand_list1[30].SetValue( "EMERSON",   new int[]{8003, 8013, 8015, 8020, 8021, 8022, 8023, 8039, 8042, 8074, 8083, 8084, 8086, 8118, 8122});
			brand_list1[31].SetValue( "EMPREX",   new int[]{8217});
			brand_list1[32].SetValue( "ESA",   new int[]{8083, 8097});
			brand_list1[33].SetValue( "FISHER",   new int[]{8025});
			brand_list1[34].SetValue( "FUJITSU",   new int[]{8136, 8137, 8138, 8139, 8140, 8141});
			brand_list1[35].SetValue( "FUNAI",   new int[]{8086, 8099, 8134});
			// MAGNAVOX receives 18 values, the longest int array in this table. Its array length
			// is 18, index 0 holds 8207 and index 17 holds 8125.
			brand_list1[36].SetValue( "GE",   new int[]{8107, 8108, 8002, 8003, 8007, 8018, 8045, 8049});
			brand_list1[37].SetValue( "GOLDSTAR",   new int[]{8003, 8012, 8013, 8030, 8046, 8049, 8050, 8051, 8104});
			brand_list1[38].SetValue( "GRADIENTE",   new int[]{8006, 8028, 8046, 8064, 8065});
			brand_list1[39].SetValue( "HAIER",   new int[]{8114, 8117, 8081});
			brand_list1[40].SetValue( "HITACHI",   new int[]{8003, 8013, 8031, 8032, 8108, 8112, 8113});
			brand_list1[41].SetValue( "HP",   new int[]{8219, 8128, 8146});
			brand_list1[42].SetValue( "ILO",   new int[]{8213, 8216, 8083, 8103});
			brand_list1[43].SetValue( "INSIGNIA",   new int[]{8213, 8082, 8083, 8092, 8101, 8102});
			brand_list1[44].SetValue( "JANEIL",   new int[]{8109});
			brand_list1[45].SetValue( "JC PENNEY",   new int[]{8104, 8107, 8108, 8110, 8002, 8003, 8007, 8030});
			brand_list1[46].SetValue( "JENSEN",   new int[]{8082});
			brand_list1[47].SetValue( "JVC",   new int[]{8208, 8028, 8029});
			brand_list1[48].SetValue( "KLOSS",   new int[]{8109});
			brand_list1[49].SetValue( "KLOSS NOVABEAM",   new int[]{8109});
			brand_list1[50].SetValue( "KONKA",   new int[]{8116, 8127});
			brand_list1[51].SetValue( "KTV",   new int[]{8003, 8013, 8023, 8033, 8034});
			brand_list1[52].SetValue( "LG",   new int[]{8209, 8003, 8012, 8013, 8030, 8046, 8049, 8050, 8051, 8104});
			// LXI and SEARS (index 92) list the same seven numbers in the same order. Each new
			// int[] still creates its own array, so a later change to one entry's values leaves
			// the other unchanged.
			brand_list1[53].SetValue( "LXI",   new int[]{8002, 8003, 8011, 8012, 8019, 8025, 8052});
			brand_list1[54].SetValue( "MAGNAVOX",   new int[]{8207, 8220, 8003, 8011, 8012, 8013, 8017, 8018, 8043, 8047, 8086, 8087, 8088, 8103, 8110, 8111, 8121, 8125});
			brand_list1[55].SetValue( "MARANTZ",   new int[]{8024});
			brand_list1[56].SetValue( "MAXENT",   new int[]{8218});
			brand_list1[57].SetValue( "MEGATRON",   new int[]{8104});
			brand_list1[58].SetValue( "MEMOREX",   new int[]{8080});
			brand_list1[59].SetValue( "MGA",   new int[]{8003, 8012, 8024, 8066});
			brand_list1[60].SetValue( "MINUTZ",   new int[]{8107});
			brand_list1[61].SetValue( "MITSUBISHI",   new int[]{8211, 8003, 8012, 8024, 8066});
			brand_list1[62].SetValue( "MOTOROLA",   new int[]{8104});
			brand_list1[63].SetValue( "NAD",   new int[]{8106});
			brand_list1[64].SetValue( "NEC",   new int[]{8003, 8012});
			brand_list1[65].SetValue( "NOBLEX",   new int[]{8057, 8061, 8062});
			// RCA repeats PROSCAN's twelve values from index 78 exactly, but as a separate array
			// instance. Keeping the two in step after an edit means changing both lines.
			brand_list1[66].SetValue( "NORCENT",   new int[]{8117});
			brand_list1[67].SetValue( "OLEVIA",   new int[]{8096, 8129, 8145, 8221, 8222});
			// RUNCO's 8507 also appears under RUNCO in the PROJECTOR list. The same number can
			// therefore be registered in more than one category, and only the category slot keeps
			// those entries apart.
			brand_list1[68].SetValue( "OPTIMUS",   new int[]{8106});
			brand_list1[69].SetValue( "OPTONICA",   new int[]{8104});
			brand_list1[70].SetValue( "ORION",   new int[]{8085, 8090});
			brand_list1[71].SetValue( "PANASONIC",   new int[]{8203, 8007, 8016, 8017, 8018, 8049, 8067, 8077, 8079});
			brand_list1[72].SetValue( "PHILCO",   new int[]{8003, 8011, 8013, 8031, 8035, 8068, 8110});
			brand_list1[73].SetValue( "PHILIPS",   new int[]{8207, 8011, 8043, 8056, 8108, 8110, 8121});
			brand_list1[74].SetValue( "PIONEER",   new int[]{8210, 8018, 8019, 8037, 8106});
			brand_list1[75].SetValue( "POLAROID",   new int[]{8214, 8098, 8124});
			brand_list1[76].SetValue( "PORTLAND",   new int[]{8003, 8008});
			brand_list1[77].SetValue( "PRINCETON",   new int[]{8104});
			brand_list1[78].SetValue( "PROSCAN",   new int[]{8002, 8003, 8004, 8005, 8006, 8007, 8008, 8044, 8045, 8046, 8053, 8089});
			brand_list1[79].SetValue( "PROTON",   new int[]{8071, 8104, 8105});
			brand_list1[80].SetValue( "PROTRON",   new int[]{8142, 8223});
			brand_list1[81].SetValue( "PROVIEW",   new int[]{8214});
			brand_list1[82].SetValue( "QUASAR",   new int[]{8007, 8018, 8048});
			brand_list1[83].SetValue( "RADIO SHACK",   new int[]{8002, 8012, 8015, 8023, 8024, 8122});
			brand_list1[84].SetValue( "RCA",   new int[]{8002, 8003, 8004, 8005, 8006, 8007, 8008, 8044, 8045, 8046, 8053, 8089});
			// SYNTAX BRILLIAN duplicates OLEVIA's five values from index 67, again as an
			// independent array.
			brand_list1[85].SetValue( "REALISTIC",   new int[]{8122});
			brand_list1[86].SetValue( "RUNCO",   new int[]{8507});
			brand_list1[87].SetValue( "SAMPO",   new int[]{8218});
			brand_list1[88].SetValue( "SAMSUNG",   new int[]{8206, 8003, 8012, 8013, 8026, 8027, 8055});
			brand_list1[89].SetValue( "SANSUI",   new int[]{8085, 8090, 8135});
			brand_list1[90].SetValue( "SANYO",   new int[]{8023, 8025, 8054, 8069, 8120, 8126});
			brand_list1[91].SetValue( "SCOTT",   new int[]{8012, 8023});
			brand_list1[92].SetValue( "SEARS",   new int[]{8002, 8003, 8011, 8012, 8019, 8025, 8052});
			brand_list1[93].SetValue( "SEMP TOSHIBA",   new int[]{8019});
			brand_list1[94].SetValue( "SERIE DORADA",   new int[]{8058});
			brand_list1[95].SetValue( "SHARP",   new int[]{8204, 8013, 8014, 8015, 8070, 8104, 8111, 8121});
			brand_list1[96].SetValue( "SIGNATURE 2000",   new int[]{8009, 8014});
			brand_list1[97].SetValue( "SOUNDESIGN",   new int[]{8110});
			brand_list1[98].SetValue( "SPECTRICON",   new int[]{8104});
			brand_list1[99].SetValue( "SUPREMACY",   new int[]{8109});
			brand_list1[100].SetValue( "SVA",   new int[]{8117});
			brand_list1[101].SetValue( "SYLVANIA",   new int[]{8003, 8011, 8012, 8076, 8083, 8099, 8110});
			brand_list1[102].SetValue( "SYMPHONIC",   new int[]{8023, 8039, 8040, 8074});
			brand_list1[103].SetValue( "SYNTAX BRILLIAN",   new int[]{8096, 8129, 8145, 8221, 8222});
			brand_list1[104].SetValue( "TANDY",   new int[]{8104});
			brand_list1[105].SetValue( "TATUNG",   new int[]{8104, 8144});
			brand_list1[106].SetValue( "TECHWOOD",   new int[]{8104});
			brand_list1[107].SetValue( "TEKNICA",   new int[]{8109, 8110});
			brand_list1[108].SetValue( "TERA",   new int[]{8105});
			brand_list1[109].SetValue( "TOSHIBA",   new int[]{8205, 8014, 8019, 8052, 8059, 8060, 8078});
			brand_list1[110].SetValue( "TRUTECH",   new int[]{8041});
			brand_list1[111].SetValue( "UNIVERSAL",   new int[]{8107, 8108});
			brand_list1[112].SetValue( "VIDECH",   new int[]{8003, 8012, 8031});
			brand_list1[113].SetValue( "VIEWSONIC",   new int[]{8217, 8093, 8094, 8095, 8132});
			brand_list1[114].SetValue( "VIKING",   new int[]{8109});
			brand_list1[115].SetValue( "VISCO",   new int[]{8214});
			brand_list1[116].SetValue( "VIZIO",   new int[]{8212, 8215});
			brand_list1[117].SetValue( "WARDS",   new int[]{8003, 8012, 8013, 8015, 8107, 8108, 8110});
			brand_list1[118].SetValue( "WESTINGHOUSE",   new int[]{8100, 8201});
			brand_list1[119].SetValue( "ZENITH",   new int[]{8009, 8010, 8121});
			brand_list1[120].SetValue( "ZONDA",   new int[]{8104});
			// Slot index and category name are paired by hand. Nothing checks that the name
			// written to a slot matches the brand array assigned on the next line. Moving a
			// category to another slot means changing both assignments together, and the same
			// applies to every block below.
			m_CatList[0].category_name = "TV";
			m_CatList[0].brand_list = brand_list1;

			// PROJECTOR has seven entries, indexes 0 to 6, all in the 85xx range. MITSUBISHI and
			// OLYMPUS both map to 8504, so two brands here share one value.
			BRAND_LIST[] brand_list2 = new BRAND_LIST[7];
			brand_list2[0].SetValue( "SONY", new int[]{8501});
			brand_list2[1].SetValue( "EPSON", new int[]{8506});
			brand_list2[2].SetValue( "MITSUBISHI", new int[]{8504});
			brand_list2[3].SetValue( "OLYMPUS", new int[]{8504});
			brand_list2[4].SetValue( "OPTOMA", new int[]{8505});
			brand_list2[5].SetValue( "RUNCO", new int[]{8507});
			// SHARP is the only projector brand with two values, 8502 and 8503. Its array has
			// length 2, while every other entry in this list has length 1.
			brand_list2[6].SetValue( "SHARP", new int[]{8502, 8503});
			// Slot 1 is PROJECTOR. The slot numbers rise by one per block, from 0 for TV to 11 for
			// DVR.
			m_CatList[1].category_name = "PROJECTOR";
			m_CatList[1].brand_list = brand_list2;

			// VCR has 77 entries, indexes 0 to 76. The values here lie between 1001 and 1083.
			BRAND_LIST[] brand_list3 = new BRAND_LIST[77];
			// SONY's VCR array starts with 1003, then 1001 and 1002, which shows once more that
			// values are not reordered by ascending number.
			brand_list3[0].SetValue( "SONY",   new int[]{1003, 1001, 1002, 1004, 1005, 1006});
			brand_list3[1].SetValue( "ADMIRAL",   new int[]{1030});
			brand_list3[2].SetValue( "AIWA",   new int[]{1035, 1041, 1050});
			brand_list3[3].SetValue( "AKAI",   new int[]{1052, 1053, 1054});
			brand_list3[4].SetValue( "AUDIO DYNAMICS",   new int[]{1017, 1040});
			brand_list3[5].SetValue( "BELL & HOWELL",   new int[]{1033, 1046});
			brand_list3[6].SetValue( "BROKSONIC",   new int[]{1017, 1020, 1022, 1066});
			brand_list3[7].SetValue( "CANON",   new int[]{1011, 1012});
			brand_list3[8].SetValue( "CCE",   new int[]{1018, 1035, 1044, 1064});
			brand_list3[9].SetValue( "CINERAL",   new int[]{1044, 1064});
			brand_list3[10].SetValue( "CINEVISION",   new int[]{1082});
			brand_list3[11].SetValue( "CITIZEN",   new int[]{1035});
			brand_list3[12].SetValue( "CRAIG",   new int[]{1018, 1035});
			brand_list3[13].SetValue( "CURTIS MATHIS",   new int[]{1007, 1012, 1041});
			brand_list3[14].SetValue( "DAEWOO",   new int[]{1012, 1015, 1044, 1064});
			brand_list3[15].SetValue( "DBX",   new int[]{1017, 1039, 1040});
			brand_list3[16].SetValue( "DIMENSIA",   new int[]{1007});
			brand_list3[17].SetValue( "EMERSON",   new int[]{1019, 1020, 1021, 1022, 1023, 1041, 1044, 1058, 1070, 1071});
			brand_list3[18].SetValue( "FISHER",   new int[]{1033, 1036, 1037, 1038});
			brand_list3[19].SetValue( "FUNAI",   new int[]{1041, 1070, 1073});
			brand_list3[20].SetValue( "GE",   new int[]{1007, 1012, 1032, 1062});
			brand_list3[21].SetValue( "GO VIDEO",   new int[]{1042, 1043, 1051, 1078, 1080, 1081});
			brand_list3[22].SetValue( "GOLDSTAR",   new int[]{1035});
			brand_list3[23].SetValue( "GRADIENTE",   new int[]{1041, 1047, 1061});
			brand_list3[24].SetValue( "HITACHI",   new int[]{1007, 1008, 1011});
			brand_list3[25].SetValue( "HQ",   new int[]{1015});
			brand_list3[26].SetValue( "INSIGNIA",   new int[]{1078});
			brand_list3[27].SetValue( "INSTANT REPLAY",   new int[]{1011, 1012});
			brand_list3[28].SetValue( "JC PENNY",   new int[]{1007, 1008, 1012, 1017, 1033, 1039, 1040});
			brand_list3[29].SetValue( "JVC",   new int[]{1017, 1039, 1040, 1047, 1048, 1049});
			brand_list3[30].SetValue( "KENWOOD",   new int[]{1017, 1035, 1039, 1040});
			brand_list3[31].SetValue( "LG",   new int[]{1035});
			brand_list3[32].SetValue( "LITE-ON",   new int[]{1083});
			brand_list3[33].SetValue( "LXI",   new int[]{1008, 1033, 1035, 1036, 1037, 1038, 1041, 1052});
			brand_list3[34].SetValue( "MAGNAVOX",   new int[]{1010, 1011, 1012, 1013, 1063, 1073});
			brand_list3[35].SetValue( "MARANTZ",   new int[]{1017, 1039, 1040});
			brand_list3[36].SetValue( "MARTA",   new int[]{1035});
			brand_list3[37].SetValue( "MEMOREX",   new int[]{1012, 1038});
			// MGA and MITSUBISHI (index 40) carry the same eight values. PROSCAN and RCA (indexes
			// 52 and 54) also share a nine-value list.
			brand_list3[38].SetValue( "MGA",   new int[]{1026, 1027, 1028, 1029, 1056, 1057, 1059, 1065});
			brand_list3[39].SetValue( "MINOLTA",   new int[]{1007, 1008});
			brand_list3[40].SetValue( "MITSUBISHI",   new int[]{1026, 1027, 1028, 1029, 1056, 1057, 1059, 1065});
			brand_list3[41].SetValue( "MULTITECH",   new int[]{1024, 1028, 1041});
			brand_list3[42].SetValue( "NEC",   new int[]{1017, 1039, 1040});
			brand_list3[43].SetValue( "NOKIA",   new int[]{1044, 1064});
			brand_list3[44].SetValue( "OLYMPIC",   new int[]{1011, 1012});
			brand_list3[45].SetValue( "OPTIMUS",   new int[]{1027});
			brand_list3[46].SetValue( "ORION",   new int[]{1055, 1072});
			brand_list3[47].SetValue( "PANASONIC",   new int[]{1009, 1010, 1011, 1012, 1060, 1068});
			brand_list3[48].SetValue( "PENTAX",   new int[]{1007, 1008});
			brand_list3[49].SetValue( "PHILCO",   new int[]{1011, 1012, 1020, 1044, 1064});
			brand_list3[50].SetValue( "PHILIPS",   new int[]{1011, 1012, 1013, 1035, 1063});
			brand_list3[51].SetValue( "PIONEER",   new int[]{1011});
			brand_list3[52].SetValue( "PROSCAN",   new int[]{1007, 1008, 1011, 1012, 1013, 1014, 1015, 1016, 1063});
			brand_list3[53].SetValue( "QUASAR",   new int[]{1006, 1009, 1010, 1011, 1012});
			brand_list3[54].SetValue( "RCA",   new int[]{1007, 1008, 1011, 1012, 1013, 1014, 1015, 1016, 1063});
			brand_list3[55].SetValue( "REALISTIC",   new int[]{1012, 1027, 1031, 1033, 1038, 1041});
			brand_list3[56].SetValue( "SAMSUNG",   new int[]{1016, 1024, 1025});
			brand_list3[57].SetValue( "SANSUI",   new int[]{1017, 1055, 1066, 1072, 1079});
			brand_list3[58].SetValue( "SANYO",   new int[]{1033, 1035, 1038, 1044, 1046, 1064, 1074});
			brand_list3[59].SetValue( "SCOTT",   new int[]{1015, 1016, 1024, 1026, 1027, 1028, 1029, 1038});
			brand_list3[60].SetValue( "SEARS",   new int[]{1008, 1033, 1035, 1036, 1037, 1038, 1041, 1052});
			brand_list3[61].SetValue( "SEMP TOSHIBA",   new int[]{1025});
			brand_list3[62].SetValue( "SENSORY SCIENCE",   new int[]{1025});
			brand_list3[63].SetValue( "SHARP",   new int[]{1030, 1031});
			brand_list3[64].SetValue( "SHINTOM",   new int[]{1018});
			brand_list3[65].SetValue( "SIGNATURE 2000",   new int[]{1030, 1041});
			brand_list3[66].SetValue( "SINGER",   new int[]{1018});
			brand_list3[67].SetValue( "SYLVANIA",   new int[]{1011, 1012, 1013, 1041, 1063, 1067});
			brand_list3[68].SetValue( "SYMPHONIC",   new int[]{1041, 1075, 1076});
			brand_list3[69].SetValue( "TASHIRO",   new int[]{1035});
			brand_list3[70].SetValue( "TATUNG",   new int[]{1017, 1039, 1040});
			brand_list3[71].SetValue( "TEAC",   new int[]{1017, 1039, 1040, 1041});
			brand_list3[72].SetValue( "TECHNICS",   new int[]{1011, 1012});
			brand_list3[73].SetValue( "TOSHIBA",   new int[]{1014, 1015, 1025, 1052, 1069});
			brand_list3[74].SetValue( "WARDS",   new int[]{1030, 1031, 1034, 1035, 1038});
			brand_list3[75].SetValue( "YAMAHA",   new int[]{1017, 1033, 1039, 1040});
			brand_list3[76].SetValue( "ZENITH",   new int[]{1034, 1077});
			// Slot 2 is VCR.
			m_CatList[2].category_name = "VCR";
			m_CatList[2].brand_list = brand_list3;

			// BD/DVD has 52 entries, indexes 0 to 51. Unlike the other lists, its values are
			// small, from 2 up to 505, and can be one, two or three digits long.
			BRAND_LIST[] brand_list4 = new BRAND_LIST[52];
			// SONY's BD/DVD array holds nine values in a mixed order: 201, 202, 203, then 24 and
			// 30, then 211, then 501 to 503. Any consumer reading index 0 gets 201.
			brand_list4[0].SetValue( "SONY",   new int[]{201, 202, 203, 24, 30, 211, 501, 502, 503});
			brand_list4[1].SetValue( "ADVENT",   new int[]{48});
			brand_list4[2].SetValue( "AIWA",   new int[]{15});
			brand_list4[3].SetValue( "APEX",   new int[]{47, 59, 60, 61, 62});
			brand_list4[4].SetValue( "BROKSONIC",   new int[]{214});
			brand_list4[5].SetValue( "CINEVISION",   new int[]{54});
			brand_list4[6].SetValue( "CLASSIC",   new int[]{46});
			brand_list4[7].SetValue( "COBY",   new int[]{55});
			brand_list4[8].SetValue( "CYBER HOME",   new int[]{34, 35, 226});
			brand_list4[9].SetValue( "DAEWOO",   new int[]{29});
			brand_list4[10].SetValue( "DENON",   new int[]{2, 17, 205});
			brand_list4[11].SetValue( "EMERSON",   new int[]{31, 40, 228});
			brand_list4[12].SetValue( "FUNAI",   new int[]{220, 39});
			brand_list4[13].SetValue( "GO VIDEO",   new int[]{42, 56, 58, 212, 233});
			brand_list4[14].SetValue( "GPX",   new int[]{46, 49});
			brand_list4[15].SetValue( "HARMAN/KARDON",   new int[]{18});
			brand_list4[16].SetValue( "HITACHI",   new int[]{8});
			brand_list4[17].SetValue( "HUMAX",   new int[]{232});
			brand_list4[18].SetValue( "ILO",   new int[]{227, 230});
			brand_list4[19].SetValue( "INSIGNIA",   new int[]{42, 215});
			brand_list4[20].SetValue( "JVC",   new int[]{7, 208});
			brand_list4[21].SetValue( "KENWOOD",   new int[]{50, 51});
			brand_list4[22].SetValue( "KLH",   new int[]{10});
			brand_list4[23].SetValue( "KOSS",   new int[]{45});
			brand_list4[24].SetValue( "KRELL",   new int[]{57});
			brand_list4[25].SetValue( "LG",   new int[]{218});
			brand_list4[26].SetValue( "LITE-ON",   new int[]{227, 234});
			brand_list4[27].SetValue( "MAGNAVOX",   new int[]{22, 39, 225});
			brand_list4[28].SetValue( "MARANTZ",   new int[]{12});
			brand_list4[29].SetValue( "MITSUBISHI",   new int[]{26});
			brand_list4[30].SetValue( "NORCENT TECHNOLOGY",   new int[]{52});
			brand_list4[31].SetValue( "ONKYO",   new int[]{16});
			brand_list4[32].SetValue( "OPTOMA",   new int[]{44});
			brand_list4[33].SetValue( "ORION",   new int[]{32, 38});
			brand_list4[34].SetValue( "ORITRON",   new int[]{45, 53});
			// PANASONIC's array ends with 2, a value DENON also lists. DENON, PANASONIC and YAMAHA
			// all include 205.
			brand_list4[35].SetValue( "PANASONIC",   new int[]{205, 206, 207, 213, 216, 2});
			brand_list4[36].SetValue( "PHILIPS",   new int[]{12, 221, 231});
			brand_list4[37].SetValue( "PIONEER",   new int[]{4, 19, 21, 204, 222, 223});
			brand_list4[38].SetValue( "RCA",   new int[]{5});
			brand_list4[39].SetValue( "SAMSUNG",   new int[]{14, 212, 229, 504});
			brand_list4[40].SetValue( "SANSUI",   new int[]{32, 38, 214});
			brand_list4[41].SetValue( "SANYO",   new int[]{37});
			brand_list4[42].SetValue( "SHARP",   new int[]{219});
			brand_list4[43].SetValue( "SHINCO",   new int[]{22});
			brand_list4[44].SetValue( "SYLVANIA",   new int[]{215, 220});
			brand_list4[45].SetValue( "SYMPHONIC",   new int[]{40, 41});
			brand_list4[46].SetValue( "TEAC",   new int[]{22});
			brand_list4[47].SetValue( "TERAPIN",   new int[]{36});
			brand_list4[48].SetValue( "THOMSON",   new int[]{13});
			brand_list4[49].SetValue( "TOSHIBA",   new int[]{209, 210, 217, 224, 505});
			brand_list4[50].SetValue( "YAMAHA",   new int[]{205});
			brand_list4[51].SetValue( "ZENITH",   new int[]{218});
			// The category name contains a slash and is stored exactly as written. Slot 3 fixes
			// this category's position, not its name.
			m_CatList[3].category_name = "BD/DVD";
			m_CatList[3].brand_list = brand_list4;

			// LD has nine entries, indexes 0 to 8, with values from 101 to 116. Each of the 16
			// numbers appears exactly once across the list.
			BRAND_LIST[] brand_list5 = new BRAND_LIST[9];
			brand_list5[0].SetValue( "SONY",   new int[]{101, 102, 103, 104});
			brand_list5[1].SetValue( "HITACHI",   new int[]{108});
			brand_list5[2].SetValue( "KENWOOD",   new int[]{113, 114});
			brand_list5[3].SetValue( "MAGNAVOX",   new int[]{110});
			brand_list5[4].SetValue( "PANASONIC",   new int[]{105, 106, 107});
			brand_list5[5].SetValue( "PHILIPS",   new int[]{115});
			brand_list5[6].SetValue( "PIONEER",   new int[]{109});
			brand_list5[7].SetValue( "SANYO",   new int[]{112});
			brand_list5[8].SetValue( "SHARP",   new int[]{111, 116});
			// Slot 4 is LD.
			m_CatList[4].category_name = "LD";
			m_CatList[4].brand_list = brand_list5;
									
			// CD has 41 entries, indexes 0 to 40, with values between 5001 and 5102. GOLDSTAR and
			// LG (index 17) share 5007 and 5098.
			BRAND_LIST[] brand_list6 = new BRAND_LIST[41];
			brand_list6[0].SetValue( "SONY",   new int[]{5001, 5002, 5099, 5100, 5101});
			brand_list6[1].SetValue( "ADMIRAL",   new int[]{5085});
			brand_list6[2].SetValue( "AIWA",   new int[]{5021, 5022, 5037, 5074});
			brand_list6[3].SetValue( "AKAI",   new int[]{5068});
			brand_list6[4].SetValue( "B&O",   new int[]{5063});
			brand_list6[5].SetValue( "CROWN",   new int[]{5059});
			brand_list6[6].SetValue( "DAEWOO",   new int[]{5003});
			brand_list6[7].SetValue( "DENON",   new int[]{5008, 5009, 5023, 5026});
			brand_list6[8].SetValue( "EMERSON",   new int[]{5091});
			brand_list6[9].SetValue( "FISHER",   new int[]{5040});
			brand_list6[10].SetValue( "GOLDSTAR",   new int[]{5007, 5098});
			brand_list6[11].SetValue( "HARMAN/KARDON",   new int[]{5031});
			brand_list6[12].SetValue( "HITACHI",   new int[]{5041});
			brand_list6[13].SetValue( "INSIGNIA",   new int[]{5102});
			brand_list6[14].SetValue( "JENSEN",   new int[]{5084});
			brand_list6[15].SetValue( "JVC",   new int[]{5018, 5019, 5033, 5073});
			brand_list6[16].SetValue( "KENWOOD",   new int[]{5014, 5015, 5024, 5034, 5065, 5077, 5078});
			brand_list6[17].SetValue( "LG",   new int[]{5007, 5098});
			brand_list6[18].SetValue( "MAGNAVOX",   new int[]{5016, 5026});
			brand_list6[19].SetValue( "MARANTZ",   new int[]{5071});
			brand_list6[20].SetValue( "MCINTOSH",   new int[]{5090});
			brand_list6[21].SetValue( "NAD",   new int[]{5029});
			brand_list6[22].SetValue( "NAKAMICHI",   new int[]{5044, 5082});
			brand_list6[23].SetValue( "ONKYO",   new int[]{5030, 5035, 5038, 5079});
			brand_list6[24].SetValue( "OPTIMUS",   new int[]{5092});
			brand_list6[25].SetValue( "PANASONIC",   new int[]{5006, 5072, 5094});
			brand_list6[26].SetValue( "PHILIPS",   new int[]{5016});
			brand_list6[27].SetValue( "PIONEER",   new int[]{5004, 5017, 5028, 5066, 5076});
			brand_list6[28].SetValue( "RCA",   new int[]{5080, 5081, 5088, 5089});
			brand_list6[29].SetValue( "SABA",   new int[]{5042});
			brand_list6[30].SetValue( "SAMSUNG",   new int[]{5043});
			brand_list6[31].SetValue( "SANSUI",   new int[]{5082, 5083, 5086});
			brand_list6[32].SetValue( "SANYO",   new int[]{5010});
			brand_list6[33].SetValue( "SCHNEIDER",   new int[]{5064});
			brand_list6[34].SetValue( "SHARP",   new int[]{5075, 5095});
			brand_list6[35].SetValue( "SHERWOOD",   new int[]{5011, 5012, 5039});
			brand_list6[36].SetValue( "SOUNDESIGN",   new int[]{5087});
			brand_list6[37].SetValue( "T+A",   new int[]{5060});
			brand_list6[38].SetValue( "TECHNICS",   new int[]{5005, 5025, 5032, 5067});
			brand_list6[39].SetValue( "TOSHIBA",   new int[]{5096, 5097});
			brand_list6[40].SetValue( "YAMAHA",   new int[]{5013, 5027, 5036});
			// Slot 5 is CD.
			m_CatList[5].category_name = "CD";
			m_CatList[5].brand_list = brand_list6;
									
			// MD has 14 entries, indexes 0 to 13. Together they hold 18 values that cover every
			// number from 7001 to 7018 exactly once. KENWOOD contributes three of those values and
			// PANASONIC two.
			BRAND_LIST[] brand_list7 = new BRAND_LIST[14];
			brand_list7[0].SetValue( "SONY",   new int[]{7001, 7002});
			brand_list7[1].SetValue( "AIWA",   new int[]{7012});
			brand_list7[2].SetValue( "AKAI",   new int[]{7018});
			brand_list7[3].SetValue( "DENON",   new int[]{7003});
			brand_list7[4].SetValue( "JVC",   new int[]{7008});
			brand_list7[5].SetValue( "KENWOOD",   new int[]{7004, 7011, 7014});
			brand_list7[6].SetValue( "MARANTZ",   new int[]{7007});
			brand_list7[7].SetValue( "ONKYO",   new int[]{7015});
			brand_list7[8].SetValue( "PANASONIC",   new int[]{7006, 7010});
			brand_list7[9].SetValue( "PIONEER",   new int[]{7016});
			brand_list7[10].SetValue( "SANSUI",   new int[]{7009});
			brand_list7[11].SetValue( "SHARP",   new int[]{7013});
			brand_list7[12].SetValue( "TEAC",   new int[]{7005});
			brand_list7[13].SetValue( "YAMAHA",   new int[]{7017});
			// Slot 6 is MD.
			m_CatList[6].category_name = "MD";
			m_CatList[6].brand_list = brand_list7;

			// CABLE has 42 entries, indexes 0 to 41. A single brand's array can mix 31xx and 90xx
			// values. ABC at index 1 holds only 9045.
			BRAND_LIST[] brand_list8 = new BRAND_LIST[42];
			brand_list8[0].SetValue( "SONY",   new int[]{3101});
			brand_list8[1].SetValue( "ABC",   new int[]{9045});
			brand_list8[2].SetValue( "ADELPHIA",   new int[]{3107, 3110});
			brand_list8[3].SetValue( "ADVANCED NEWHOUSE",   new int[]{3107});
			brand_list8[4].SetValue( "ALTRIO",   new int[]{3107});
			brand_list8[5].SetValue( "AMERICAST",   new int[]{3105});
			brand_list8[6].SetValue( "ATLANTIC BROADBAND",   new int[]{3107});
			brand_list8[7].SetValue( "BELL SOUTH",   new int[]{3105});
			brand_list8[8].SetValue( "BLUE RIDGE",   new int[]{3107});
			brand_list8[9].SetValue( "BRIGTH HOUSE",   new int[]{3107});
			// Many cable brands here hold only 3107, so one value stands for a large group of
			// brand strings in this category.
			brand_list8[10].SetValue( "CABLEVISION",   new int[]{3107});
			brand_list8[11].SetValue( "CHARTER",   new int[]{3107});
			brand_list8[12].SetValue( "COMCAST",   new int[]{3107});
			brand_list8[13].SetValue( "COX",   new int[]{3107});
			// GENERAL INSTRUMENT and JERROLD (index 18) each hold the same 13 values: 3103, then
			// 9001 to 9008, then 9018, 9022, 9043 and 9044.
			brand_list8[14].SetValue( "GENERAL INSTRUMENT",   new int[]{3103, 9001, 9002, 9003, 9004, 9005, 9006, 9007, 9008, 9018, 9022, 9043, 9044});
			brand_list8[15].SetValue( "GNC",   new int[]{3105});
			// HAMLIN and REGAL (index 29) share the run 9022 to 9026. 9022 also appears in the
			// GENERAL INSTRUMENT and JERROLD arrays.
			brand_list8[16].SetValue( "HAMLIN",   new int[]{9022, 9023, 9024, 9025, 9026});
			brand_list8[17].SetValue( "ILLICO",   new int[]{3107});
			brand_list8[18].SetValue( "JERROLD",   new int[]{3103, 9001, 9002, 9003, 9004, 9005, 9006, 9007, 9008, 9018, 9022, 9043, 9044});
			brand_list8[19].SetValue( "MEMOREX",   new int[]{3106});
			brand_list8[20].SetValue( "MOTOROLA",   new int[]{3103, 3110, 3111});
			brand_list8[21].SetValue( "NET",   new int[]{9042});
			brand_list8[22].SetValue( "OAK",   new int[]{9027, 9028, 9029});
			brand_list8[23].SetValue( "PACE",   new int[]{3107});
			brand_list8[24].SetValue( "PANASONIC",   new int[]{9019, 9020, 9021});
			brand_list8[25].SetValue( "PARAGON",   new int[]{3106});
			brand_list8[26].SetValue( "PHILIPS",   new int[]{3104});
			brand_list8[27].SetValue( "PIONEER",   new int[]{3107, 9014, 9015});
			brand_list8[28].SetValue( "PULSAR",   new int[]{3106});
			brand_list8[29].SetValue( "REGAL",   new int[]{9022, 9023, 9024, 9025, 9026});
			brand_list8[30].SetValue( "RODGERS",   new int[]{3107});
			brand_list8[31].SetValue( "RUNCO",   new int[]{3106});
			// SCIENTIFIC ATLANTA holds nine values, four in the 31xx range and five in the 90xx
			// range, including 9045, which ABC also uses.
			brand_list8[32].SetValue( "SCIENTIFIC ATLANTA",   new int[]{3102, 3107, 3108, 3109, 9009, 9010, 9011, 9045, 9046});
			brand_list8[33].SetValue( "SEREN",   new int[]{3107});
			brand_list8[34].SetValue( "SIGECOM",   new int[]{3107});
			brand_list8[35].SetValue( "SUSQUEHANNA",   new int[]{3107});
			brand_list8[36].SetValue( "TIME WARNER",   new int[]{3107});
			brand_list8[37].SetValue( "TOCOM",   new int[]{9016, 9017, 9043});
			brand_list8[38].SetValue( "TOSHIBA",   new int[]{3106});
			brand_list8[39].SetValue( "VIDEOTRON",   new int[]{3107});
			brand_list8[40].SetValue( "WIDEOPENWEST",   new int[]{3105, 3107});
			brand_list8[41].SetValue( "ZENITH",   new int[]{3105, 3106, 9012, 9013});
			// Slot 7 is CABLE.
			m_CatList[7].category_name = "CABLE";
			m_CatList[7].brand_list = brand_list8;
			
			// SAT has 24 entries, indexes 0 to 23. Most values are in the 30xx range. USDIGITAL,
			// HUMAX, SYLVANIA and SAMSUNG carry 3401 to 3404, and SAMSUNG mixes 3017 and 3022 with
			// 3404.
			BRAND_LIST[] brand_list9 = new BRAND_LIST[24];
			brand_list9[0].SetValue( "SONY",   new int[]{3001, 3011, 3012});
			brand_list9[1].SetValue( "CROSSDIGITAL",   new int[]{3017});
			// DIRECTV holds six values. 3017 is also listed for CROSSDIGITAL and SAMSUNG, and 3019
			// for GE, PROSCAN and RCA.
			brand_list9[2].SetValue( "DIRECTV",   new int[]{3013, 3017, 3018, 3019, 3023, 3024});
			brand_list9[3].SetValue( "DISH NETWORK",   new int[]{3010, 3014, 3025});
			brand_list9[4].SetValue( "ECHOSTAR",   new int[]{3010, 3020});
			brand_list9[5].SetValue( "GE",   new int[]{3019});
			brand_list9[6].SetValue( "GENERAL INSTRUMENT",   new int[]{3009});
			brand_list9[7].SetValue( "HITACHI",   new int[]{3005});
			brand_list9[8].SetValue( "HUGHES",   new int[]{3004});
			brand_list9[9].SetValue( "HUMAX",   new int[]{3402});
			brand_list9[10].SetValue( "JVC",   new int[]{3010, 3014, 3020});
			brand_list9[11].SetValue( "MAGNAVOX",   new int[]{3015, 3016, 3018});
			brand_list9[12].SetValue( "MEMOREX",   new int[]{3016});
			brand_list9[13].SetValue( "PANASONIC",   new int[]{3003});
			brand_list9[14].SetValue( "PAYSAT",   new int[]{3016});
			brand_list9[15].SetValue( "PHILIPS",   new int[]{3015, 3016, 3018});
			brand_list9[16].SetValue( "PROSCAN",   new int[]{3002, 3007, 3019});
			brand_list9[17].SetValue( "RCA",   new int[]{3002, 3007, 3019, 3021});
			brand_list9[18].SetValue( "SAMSUNG",   new int[]{3017, 3022, 3404});
			brand_list9[19].SetValue( "STAR SIGHT",   new int[]{3016});
			brand_list9[20].SetValue( "SYLVANIA",   new int[]{3403});
			brand_list9[21].SetValue( "TOSHIBA",   new int[]{3006});
			brand_list9[22].SetValue( "UNIDEN",   new int[]{3015, 3016});
			brand_list9[23].SetValue( "USDIGITAL",   new int[]{3401});
			// Slot 8 is SAT.
			m_CatList[8].category_name = "SAT";
			m_CatList[8].brand_list = brand_list9;

			// LIGHT has seven entries, indexes 0 to 6, and is the only list without SONY at index
			// 0. Its brand strings carry a product name in parentheses and use mixed case, unlike
			// the upper-case names elsewhere.
			BRAND_LIST[] brand_list10 = new BRAND_LIST[7];
			brand_list10[0].SetValue("LUTRON(Grafik Eye)", new int[]{2001});
			brand_list10[1].SetValue("LUTRON(HomeWorks)",new int[]{2004});
			brand_list10[2].SetValue("LUTRON(RadioRA)",new int[]{2002});
			brand_list10[3].SetValue("LUTRON(Sivoia Shades)",new int[]{2006});
			// This entry and Grafik Eye at index 0 both map to 2001. Each of the other LIGHT
			// entries has a value of its own, between 2002 and 2006.
			brand_list10[4].SetValue("LUTRON(Spacer)",new int[]{2001});
			brand_list10[5].SetValue("LUTRON(Spacer System)",new int[]{2003});
			brand_list10[6].SetValue("X10",new int[]{2005});
			// Slot 9 is LIGHT.
			m_CatList[9].category_name = "LIGHT";
			m_CatList[9].brand_list = brand_list10;

			// TAPE has 23 entries, indexes 0 to 22, with values between 6001 and 6085.
			BRAND_LIST[] brand_list11 = new BRAND_LIST[23];
			brand_list11[0].SetValue( "SONY",   new int[]{6001, 6002, 6005});
			brand_list11[1].SetValue( "AIWA",   new int[]{6025, 6042, 6045});
			brand_list11[2].SetValue( "DENON",   new int[]{6009, 6028, 6029});
			brand_list11[3].SetValue( "FISHER",   new int[]{6011});
			brand_list11[4].SetValue( "GOLDSTAR",   new int[]{6008});
			brand_list11[5].SetValue( "HARMAN/KARDON",   new int[]{6033});
			brand_list11[6].SetValue( "JVC",   new int[]{6022, 6023, 6024});
			brand_list11[7].SetValue( "KENWOOD",   new int[]{6015, 6016, 6036, 6037});
			brand_list11[8].SetValue( "LG",   new int[]{6008});
			brand_list11[9].SetValue( "MARANTZ",   new int[]{6047});
			brand_list11[10].SetValue( "NAD",   new int[]{6031, 6032});
			brand_list11[11].SetValue( "NAKAMICHI",   new int[]{6079});
			brand_list11[12].SetValue( "ONKYO",   new int[]{6038, 6039, 6040, 6041, 6043, 6044});
			brand_list11[13].SetValue( "PANASONIC",   new int[]{6007});
			brand_list11[14].SetValue( "PHILIPS",   new int[]{6047});
			brand_list11[15].SetValue( "PIONEER",   new int[]{6006, 6020, 6021, 6034, 6035});
			brand_list11[16].SetValue( "RCA",   new int[]{6084, 6085});
			// SANSUI shares 6077 and 6078 with TEAC (index 20) and 6079 with NAKAMICHI (index 11),
			// so three brands overlap on these numbers.
			brand_list11[17].SetValue( "SANSUI",   new int[]{6077, 6078, 6079});
			brand_list11[18].SetValue( "SANYO",   new int[]{6011});
			brand_list11[19].SetValue( "SHARP",   new int[]{6028});
			brand_list11[20].SetValue( "TEAC",   new int[]{6077, 6078, 6080, 6081});
			brand_list11[21].SetValue( "TECHNICS",   new int[]{6007, 6046});
			brand_list11[22].SetValue( "YAMAHA",   new int[]{6014, 6030});
			// Slot 10 is TAPE.
			m_CatList[10].category_name = "TAPE";
			m_CatList[10].brand_list = brand_list11;
			
			// DVR has nine entries, indexes 0 to 8. A single array here can combine 32xx values
			// with three-digit 4xx values: SONY, for example, holds 3201, 3205 and 3206 followed
			// by 401 to 403.
			BRAND_LIST[] brand_list12 = new BRAND_LIST[9];
			brand_list12[0].SetValue( "SONY",   new int[]{3201, 3205, 3206, 401, 402, 403});
			brand_list12[1].SetValue( "HUMAX",   new int[]{3202, 413});
			brand_list12[2].SetValue( "LG",   new int[]{3222});
			brand_list12[3].SetValue( "PANASONIC",   new int[]{3203, 405, 406, 407});
			brand_list12[4].SetValue( "PHILIPS",   new int[]{3202, 412});
			// 413 appears under HUMAX, PIONEER and TOSHIBA. 3202 appears under HUMAX, PHILIPS and
			// TIVO.
			brand_list12[5].SetValue( "PIONEER",   new int[]{404, 409, 410, 413});
			brand_list12[6].SetValue( "REPLAYTV",   new int[]{3203, 3204});
			brand_list12[7].SetValue( "TIVO",   new int[]{3201, 3202, 3221});
			brand_list12[8].SetValue( "TOSHIBA",   new int[]{408, 411, 413});
			// Slot 11 is DVR and the last slot written. Anything m_CatList holds past index 11 is
			// left untouched by this constructor.
			m_CatList[11].category_name = "DVR";
			// When the constructor returns, slots 0 to 11 each hold a name and a filled brand
			// array. This class declares no other members.
			m_CatList[11].brand_list = brand_list12;
		}
	}
}
