/*
 * Fills the inherited category table m_CatList with twelve device categories, each paired with an
 * array of brand entries that map a brand label to one or more integer codes. All work happens in
 * the constructor. For each category it allocates a BRAND_LIST array of fixed length, fills every
 * slot by calling SetValue with a label and a code array, and then stores the category name and
 * that array into the next m_CatList slot, indices 0 through 11. Nothing is computed, so
 * correctness depends on each array length matching the indices filled and on the m_CatList slot
 * chosen for each category.
 */
using System.Windows.Forms;

/// <summary>
/// Declares no member besides the constructor, so what it adds to IRCodeManager is the content
/// written into m_CatList below.
/// </summary>
class IRCode_EU : IRCodeManager
{
    /// <summary>
    /// Runs twelve fill-and-store steps in a fixed order. The base constructor runs before this
    /// body, and m_CatList must by then have at least twelve slots, because indices 0 to 11 are
    /// written directly. With a shorter array, the first out-of-range write throws
    /// IndexOutOfRangeException, leaving the earlier categories already set.
    /// </summary>
    public  IRCode_EU ()
    {
        // The length 54 must equal the number of slots filled below, indices 0 to 53. Adding a
        // brand means raising this to 55 and writing index 54. Writing index 54 without that
        // change throws IndexOutOfRangeException, while raising the length without filling the
        // slot leaves an entry whose fields were never set.
        BRAND_LIST[] TV_CODE_BRAND = new BRAND_LIST[54];

        // SetValue is called on the array slot itself, with no element constructed first, which
        // relies on BRAND_LIST being a value type that the array holds in place. This entry holds
        // 17 codes in two runs, 8001 to 8007 and 8201 to 8210, so one brand's codes need not be
        // contiguous.
        TV_CODE_BRAND[ 0].SetValue("SONY", new int[]{8001,8002,8003,8004,8005,8006,8007
                                    ,8201,8202,8203,8204,8205,8206,8207,8208,8209,8210});
        TV_CODE_BRAND[ 1].SetValue("AIWA", new int[]{8051});
        TV_CODE_BRAND[ 2].SetValue("AKAI", new int[]{8061});
        TV_CODE_BRAND[ 3].SetValue("AUDIO SONIC", new int[]{8081});
        TV_CODE_BRAND[ 4].SetValue("B&O", new int[]{8083});
        TV_CODE_BRAND[ 5].SetValue("BLAUPUNKT", new int[]{8028});
        TV_CODE_BRAND[ 6].SetValue("BRIONVEGA", new int[]{8046,8048});
        TV_CODE_BRAND[ 7].SetValue("BUSH", new int[]{8115,8117});
        TV_CODE_BRAND[ 8].SetValue("CROWN", new int[]{8024,8065});
        TV_CODE_BRAND[ 9].SetValue("DAEWOO", new int[]{8067,8074,8119,8120});
        TV_CODE_BRAND[10].SetValue("DUAL", new int[]{8047});
        TV_CODE_BRAND[11].SetValue("FENNER", new int[]{8008,8068});
        TV_CODE_BRAND[12].SetValue("FERGUSON", new int[]{8038,8066});
        TV_CODE_BRAND[13].SetValue("GOLDSTAR", new int[]{8097});
        TV_CODE_BRAND[14].SetValue("GOODMANS", new int[]{8075,8116});
        TV_CODE_BRAND[15].SetValue("GRUNDIG", new int[]{8009,8026,8027,8090,8103});
        TV_CODE_BRAND[16].SetValue("HANSOL", new int[]{8123});
        TV_CODE_BRAND[17].SetValue("HITACHI", new int[]{8052,8053,8092,8093,8104});
        TV_CODE_BRAND[18].SetValue("HOHER", new int[]{8121});
        TV_CODE_BRAND[19].SetValue("HYPER", new int[]{8025});
        TV_CODE_BRAND[20].SetValue("INNO-HIT", new int[]{8010});
        TV_CODE_BRAND[21].SetValue("IRRADIO", new int[]{8062});
        TV_CODE_BRAND[22].SetValue("JVC", new int[]{8077,8078,8111});
        TV_CODE_BRAND[23].SetValue("KENDO", new int[]{8054});
        TV_CODE_BRAND[24].SetValue("LG", new int[]{8091,8100,8113});
        TV_CODE_BRAND[25].SetValue("LOEWE", new int[]{8101,8106});
        TV_CODE_BRAND[26].SetValue("LUXOR", new int[]{8022});
        TV_CODE_BRAND[27].SetValue("MARK", new int[]{8063});
        TV_CODE_BRAND[28].SetValue("MATSUI", new int[]{8033,8064,8073,8076});
        TV_CODE_BRAND[29].SetValue("MITSUBISHI", new int[]{8069,8070,8071,8072});
        TV_CODE_BRAND[30].SetValue("MIVAR", new int[]{8029});
        TV_CODE_BRAND[31].SetValue("MIVER", new int[]{8030});
        TV_CODE_BRAND[32].SetValue("NEC", new int[]{8055});
        TV_CODE_BRAND[33].SetValue("NOKIA", new int[]{8020,8021,8034,8035,8098});
        TV_CODE_BRAND[34].SetValue("NOKIA OCEANIC", new int[]{8036});
        TV_CODE_BRAND[35].SetValue("NORDMENDE", new int[]{8039,8040,8044});
        TV_CODE_BRAND[36].SetValue("OKANO", new int[]{8011});
        TV_CODE_BRAND[37].SetValue("ORION", new int[]{8049,8050});
        TV_CODE_BRAND[38].SetValue("PANASONIC", new int[]{8079,8080,8095,8109,8110});
        TV_CODE_BRAND[39].SetValue("PHILIPS", new int[]{8013,8014,8015,8019,8086,8087,8088,8089});
        TV_CODE_BRAND[40].SetValue("PIONEER", new int[]{8059});
        TV_CODE_BRAND[41].SetValue("ROADSTAR", new int[]{8125});
        TV_CODE_BRAND[42].SetValue("SABA", new int[]{8041,8042});
        TV_CODE_BRAND[43].SetValue("SABA/TELEFUNKEN", new int[]{8032});
        // Ten codes, the most of any entry in this list except index 0, which holds 17.
        TV_CODE_BRAND[44].SetValue("SAMSUNG", new int[]{8012,8016,8017,8018,8060,8084,8085,8096,8118,8124});
        TV_CODE_BRAND[45].SetValue("SANYO", new int[]{8056,8107});
        TV_CODE_BRAND[46].SetValue("SCHNEIDER", new int[]{8094,8105,8112});
        TV_CODE_BRAND[47].SetValue("SELECO", new int[]{8031,8045});
        TV_CODE_BRAND[48].SetValue("SHARP", new int[]{8082,8108});
        TV_CODE_BRAND[49].SetValue("TELEFUNKEN", new int[]{8023,8043});
        TV_CODE_BRAND[50].SetValue("THOMSON", new int[]{8037,8099});
        TV_CODE_BRAND[51].SetValue("TOSHIBA", new int[]{8057,8058,8102,8114});
        TV_CODE_BRAND[52].SetValue("UNITED", new int[]{8126});
        TV_CODE_BRAND[53].SetValue("VIETA", new int[]{8122});

        // The name and the array are written as two separate field assignments on slot 0. Arrays
        // are reference types, so m_CatList[0] refers to the same array as TV_CODE_BRAND rather
        // than a copy.
        m_CatList[0].category_name = "TV";
        m_CatList[0].brand_list    = TV_CODE_BRAND;
        
        // Seven projector entries at indices 0 to 6. Only the last entry holds two codes; the rest
        // hold one each.
        BRAND_LIST[] PROJECTOR_CODE_BRAND = new BRAND_LIST[7];
        PROJECTOR_CODE_BRAND[0].SetValue("SONY", new int[]{8501});
        PROJECTOR_CODE_BRAND[1].SetValue("EPSON", new int[]{8506});
        PROJECTOR_CODE_BRAND[2].SetValue("MITSUBISHI", new int[]{8504});
        // Shares code 8504 with index 2, so a search by code in this category can match two
        // brands. The data is keyed by brand, not by code.
        PROJECTOR_CODE_BRAND[3].SetValue("OLYMPUS", new int[]{8504});
        PROJECTOR_CODE_BRAND[4].SetValue("OPTOMA", new int[]{8505});
        PROJECTOR_CODE_BRAND[5].SetValue("RUNCO", new int[]{8507});
        PROJECTOR_CODE_BRAND[6].SetValue("SHARP", new int[]{8502, 8503});
        m_CatList[1].category_name = "PROJECTOR";
        m_CatList[1].brand_list    = PROJECTOR_CODE_BRAND;

        // Twenty-six VCR entries at indices 0 to 25. After index 0 the labels run in alphabetical
        // order, so keeping that order means shifting later indices to insert a brand, not just
        // appending. Every code from 1001 to 1047 appears exactly once in this category.
        BRAND_LIST[] VCR_CODE_BRAND = new BRAND_LIST[26];

        // Eleven consecutive codes, 1001 through 1011. No other VCR entry repeats any of them.
        VCR_CODE_BRAND[ 0].SetValue("SONY", 
                        new int[]{1001,1002,1003,1004,1005,1006,1007,1008,1009,1010,1011});
        VCR_CODE_BRAND[ 1].SetValue("AIWA", new int[]{1029});
        VCR_CODE_BRAND[ 2].SetValue("AKAI", new int[]{1036});
        VCR_CODE_BRAND[ 3].SetValue("CGM", new int[]{1037,1038});
        VCR_CODE_BRAND[ 4].SetValue("FENNER", new int[]{1034});
        VCR_CODE_BRAND[ 5].SetValue("FUNAI", new int[]{1025});
        VCR_CODE_BRAND[ 6].SetValue("GOLDSTAR", new int[]{1039});
        VCR_CODE_BRAND[ 7].SetValue("GRUNDIG", new int[]{1019});
        VCR_CODE_BRAND[ 8].SetValue("HITACHI", new int[]{1030,1040});
        VCR_CODE_BRAND[ 9].SetValue("JVC", new int[]{1014,1015,1026});
        VCR_CODE_BRAND[10].SetValue("LOEWE", new int[]{1012});
        VCR_CODE_BRAND[11].SetValue("NOKIA", new int[]{1041});
        VCR_CODE_BRAND[12].SetValue("NORDMENDE", new int[]{1021});
        VCR_CODE_BRAND[13].SetValue("OKANO", new int[]{1031,1032});
        VCR_CODE_BRAND[14].SetValue("PANASONIC", new int[]{1024,1027});
        VCR_CODE_BRAND[15].SetValue("PHILIPS", new int[]{1016,1017});
        VCR_CODE_BRAND[16].SetValue("PHONOLA", new int[]{1013});
        VCR_CODE_BRAND[17].SetValue("SAMSUNG", new int[]{1045,1046,1047});
        VCR_CODE_BRAND[18].SetValue("SANYO", new int[]{1042});
        VCR_CODE_BRAND[19].SetValue("SELECO", new int[]{1035});
        VCR_CODE_BRAND[20].SetValue("SHARP", new int[]{1028});
        VCR_CODE_BRAND[21].SetValue("SIEMENS", new int[]{1018});
        VCR_CODE_BRAND[22].SetValue("TELEFUNKEN", new int[]{1022,1023});
        VCR_CODE_BRAND[23].SetValue("TOSHIBA", new int[]{1020,1043});
        VCR_CODE_BRAND[24].SetValue("W.W.HOUSE", new int[]{1044});
        VCR_CODE_BRAND[25].SetValue("WATSON", new int[]{1033});

        m_CatList[2].category_name = "VCR";
        m_CatList[2].brand_list    = VCR_CODE_BRAND;

        // Thirty-six entries at indices 0 to 35, stored under the category name given further down
        // rather than the array's own name.
        BRAND_LIST[] DVD_CODE_BRAND = new BRAND_LIST[36];

        // Codes in this category are small numbers in separate bands: 2 to 42, 201 to 206 and 501
        // to 505. One brand may span several bands, as this entry takes values from all three.
        DVD_CODE_BRAND[ 0].SetValue("SONY", new int[]{23,24,25,201,202,203,501,502,503});
        DVD_CODE_BRAND[ 1].SetValue("AIWA", new int[]{15});
        DVD_CODE_BRAND[ 2].SetValue("BOSE", new int[]{36});
        DVD_CODE_BRAND[ 3].SetValue("CAT", new int[]{40});
        DVD_CODE_BRAND[ 4].SetValue("CHESTRON", new int[]{39});
        DVD_CODE_BRAND[ 5].SetValue("CYBERHOME", new int[]{34});
        DVD_CODE_BRAND[ 6].SetValue("D.I.K.", new int[]{41});
        DVD_CODE_BRAND[ 7].SetValue("DAEWOO", new int[]{28});
        DVD_CODE_BRAND[ 8].SetValue("DENON", new int[]{17});
        DVD_CODE_BRAND[ 9].SetValue("ELTA", new int[]{42});
        DVD_CODE_BRAND[10].SetValue("GRUNDIG", new int[]{30});
        DVD_CODE_BRAND[11].SetValue("HARMAN/KARDON", new int[]{18});
        DVD_CODE_BRAND[12].SetValue("HITACHI", new int[]{8});
        DVD_CODE_BRAND[13].SetValue("JAMO", new int[]{37});
        DVD_CODE_BRAND[14].SetValue("JVC", new int[]{7});
        DVD_CODE_BRAND[15].SetValue("KENWOOD", new int[]{33});
        DVD_CODE_BRAND[16].SetValue("KLH", new int[]{10});
        DVD_CODE_BRAND[17].SetValue("MATSUI", new int[]{29});
        DVD_CODE_BRAND[18].SetValue("MITSUBISHI", new int[]{26});
        DVD_CODE_BRAND[19].SetValue("MUSTEK", new int[]{35});
        DVD_CODE_BRAND[20].SetValue("NAKAMICHI", new int[]{31});
        DVD_CODE_BRAND[21].SetValue("ONKYO", new int[]{16});
        // Mixes 2 and 27 from the low band with 205 and 206, again crossing bands within one
        // brand.
        DVD_CODE_BRAND[22].SetValue("PANASONIC", new int[]{2,27,205,206});
        DVD_CODE_BRAND[23].SetValue("PHILIPS", new int[]{12});
        DVD_CODE_BRAND[24].SetValue("PIONEER", new int[]{4,19,21,204});
        DVD_CODE_BRAND[25].SetValue("PRIMAS", new int[]{38});
        DVD_CODE_BRAND[26].SetValue("RCA", new int[]{5});
        DVD_CODE_BRAND[27].SetValue("SAMSUNG", new int[]{14,504});
        DVD_CODE_BRAND[28].SetValue("SHARP", new int[]{11});
        DVD_CODE_BRAND[29].SetValue("SHINCO", new int[]{22});
        DVD_CODE_BRAND[30].SetValue("SYLVANIA", new int[]{20});
        DVD_CODE_BRAND[31].SetValue("TEAC", new int[]{32});
        DVD_CODE_BRAND[32].SetValue("THOMSON", new int[]{13});
        DVD_CODE_BRAND[33].SetValue("TOSHIBA", new int[]{3,505});
        DVD_CODE_BRAND[34].SetValue("YAMAHA/DENON", new int[]{6});
        DVD_CODE_BRAND[35].SetValue("ZENITH", new int[]{9});

        // The stored label is "BD/DVD" even though the local array is DVD_CODE_BRAND. Only this
        // string reaches m_CatList, so any code reading category_name sees this label.
        m_CatList[3].category_name = "BD/DVD";
        m_CatList[3].brand_list    = DVD_CODE_BRAND;

        // Nine LD entries at indices 0 to 8. Codes 101 to 116 each appear exactly once across
        // them.
        BRAND_LIST[] LD_CODE_BRAND = new BRAND_LIST[9];

        LD_CODE_BRAND[0].SetValue("SONY", new int[]{101,102,103,104});
        LD_CODE_BRAND[1].SetValue("HITACHI", new int[]{108});
        LD_CODE_BRAND[2].SetValue("KENWOOD", new int[]{113,114});
        LD_CODE_BRAND[3].SetValue("MAGNAVOX", new int[]{110});
        LD_CODE_BRAND[4].SetValue("PANASONIC", new int[]{105,106,107});
        LD_CODE_BRAND[5].SetValue("PHILIPS", new int[]{115});
        LD_CODE_BRAND[6].SetValue("PIONEER", new int[]{109});
        LD_CODE_BRAND[7].SetValue("SANYO", new int[]{112});
        LD_CODE_BRAND[8].SetValue("SHARP", new int[]{111,116});

        m_CatList[4].category_name = "LD";
        m_CatList[4].brand_list    = LD_CODE_BRAND;
        
        // Twenty-six CD entries at indices 0 to 25. The codes cover 5001 to 5047, each appearing
        // exactly once, and one brand holds up to four.
        BRAND_LIST[] CD_CODE_BRAND = new BRAND_LIST[26];

        CD_CODE_BRAND[ 0].SetValue("SONY", new int[]{5001,5002});
        CD_CODE_BRAND[ 1].SetValue("AIWA", new int[]{5021,5022,5037});
        CD_CODE_BRAND[ 2].SetValue("CARVER", new int[]{5045});
        CD_CODE_BRAND[ 3].SetValue("DAEWOO", new int[]{5003});
        CD_CODE_BRAND[ 4].SetValue("DENON", new int[]{5008,5009,5023,5026});
        CD_CODE_BRAND[ 5].SetValue("FISHER", new int[]{5040});
        CD_CODE_BRAND[ 6].SetValue("GRUNDIG", new int[]{5020});
        CD_CODE_BRAND[ 7].SetValue("HARMAN", new int[]{5031});
        CD_CODE_BRAND[ 8].SetValue("HITACHI", new int[]{5041});
        CD_CODE_BRAND[ 9].SetValue("JVC", new int[]{5018,5019,5033});
        CD_CODE_BRAND[10].SetValue("KENWOOD", new int[]{5014,5015,5024,5034});
        CD_CODE_BRAND[11].SetValue("LG", new int[]{5007});
        CD_CODE_BRAND[12].SetValue("NAD", new int[]{5029});
        CD_CODE_BRAND[13].SetValue("NAKAMICHI", new int[]{5044});
        CD_CODE_BRAND[14].SetValue("ONKYO", new int[]{5030,5035,5038});
        CD_CODE_BRAND[15].SetValue("PANASONIC", new int[]{5006});
        CD_CODE_BRAND[16].SetValue("PHILIPS", new int[]{5016});
        CD_CODE_BRAND[17].SetValue("PIONEER", new int[]{5004,5017,5028});
        CD_CODE_BRAND[18].SetValue("QUADRAL", new int[]{5046});
        CD_CODE_BRAND[19].SetValue("SABA", new int[]{5042});
        CD_CODE_BRAND[20].SetValue("SAMSUNG", new int[]{5043});
        CD_CODE_BRAND[21].SetValue("SANYO", new int[]{5010});
        CD_CODE_BRAND[22].SetValue("SHERWOOD", new int[]{5011,5012,5039});
        CD_CODE_BRAND[23].SetValue("TECHNICS", new int[]{5005,5025,5032});
        CD_CODE_BRAND[24].SetValue("UHER", new int[]{5047});
        CD_CODE_BRAND[25].SetValue("YAMAHA", new int[]{5013,5027,5036});
                
        m_CatList[5].category_name = "CD";
        m_CatList[5].brand_list    = CD_CODE_BRAND;
        
        // Fourteen MD entries at indices 0 to 13. Codes 7001 to 7018 each appear exactly once.
        BRAND_LIST[] MD_CODE_BRAND = new BRAND_LIST[14];

        MD_CODE_BRAND[ 0].SetValue("SONY", new int[]{7001,7002});
        MD_CODE_BRAND[ 1].SetValue("AIWA", new int[]{7012});
        MD_CODE_BRAND[ 2].SetValue("AKAI", new int[]{7018});
        MD_CODE_BRAND[ 3].SetValue("DENON", new int[]{7003});
        MD_CODE_BRAND[ 4].SetValue("JVC", new int[]{7008});
        MD_CODE_BRAND[ 5].SetValue("KENWOOD", new int[]{7004,7011,7014});
        MD_CODE_BRAND[ 6].SetValue("MARANTZ", new int[]{7007});
        MD_CODE_BRAND[ 7].SetValue("ONKYO", new int[]{7015});
        MD_CODE_BRAND[ 8].SetValue("PANASONIC", new int[]{7006,7010});
        MD_CODE_BRAND[ 9].SetValue("PIONEER", new int[]{7016});
        MD_CODE_BRAND[10].SetValue("SANSUI", new int[]{7009});
        MD_CODE_BRAND[11].SetValue("SHARP", new int[]{7013});
        MD_CODE_BRAND[12].SetValue("TEAC", new int[]{7005});
        MD_CODE_BRAND[13].SetValue("YAMAHA", new int[]{7017});

        m_CatList[6].category_name = "MD";
        m_CatList[6].brand_list    = MD_CODE_BRAND;

        // Forty-two cable entries at indices 0 to 41. Unlike the lists above, codes here are
        // heavily shared: 3107 alone appears in 21 of the 42 entries. Code arrays mix the 31xx and
        // 90xx ranges.
        BRAND_LIST[] CABLE_CODE_BRAND = new BRAND_LIST[42];

        CABLE_CODE_BRAND[ 0].SetValue("SONY", new int[]{3101});
        // Its single code 9045 also appears in the array at index 32, so sharing is not limited to
        // the 31xx values.
        CABLE_CODE_BRAND[ 1].SetValue("ABC", new int[]{9045});
        CABLE_CODE_BRAND[ 2].SetValue("ADELPHIA", new int[]{3107,3110});
        CABLE_CODE_BRAND[ 3].SetValue("ADVANCED NEWHOUSE", new int[]{3107});
        CABLE_CODE_BRAND[ 4].SetValue("ALTRIO", new int[]{3107});
        CABLE_CODE_BRAND[ 5].SetValue("AMERICAST", new int[]{3105});
        CABLE_CODE_BRAND[ 6].SetValue("ATLANTIC BROADBAND", new int[]{3107});
        CABLE_CODE_BRAND[ 7].SetValue("BELL SOUTH", new int[]{3105});
        CABLE_CODE_BRAND[ 8].SetValue("BLUE RIDGE", new int[]{3107});
        CABLE_CODE_BRAND[ 9].SetValue("BRIGTH HOUSE", new int[]{3107});
        CABLE_CODE_BRAND[10].SetValue("CABLEVISION", new int[]{3107});
        CABLE_CODE_BRAND[11].SetValue("CHARTER", new int[]{3107});
        CABLE_CODE_BRAND[12].SetValue("COMCAST", new int[]{3107});
        CABLE_CODE_BRAND[13].SetValue("COX", new int[]{3107});
        // Thirteen codes mixing 3103 with 9001 to 9008, 9018, 9022, 9043 and 9044.
        CABLE_CODE_BRAND[14].SetValue("GENERAL INSTRUMENT", new int[]{3103,9001,9002,9003,9004,9005,9006,9007,9008,9018,9022,9043,9044});
        CABLE_CODE_BRAND[15].SetValue("GNC", new int[]{3105});
        // Indices 16 and 29 hold the same five codes, 9022 to 9026. 9022 also appears at indices
        // 14 and 18, so four entries share that value.
        CABLE_CODE_BRAND[16].SetValue("HAMLIN", new int[]{9022,9023,9024,9025,9026});
        CABLE_CODE_BRAND[17].SetValue("ILLICO", new int[]{3107});
        // Identical to the array at index 14 but written as a separate literal, so editing one
        // does not change the other.
        CABLE_CODE_BRAND[18].SetValue("JERROLD", new int[]{3103,9001,9002,9003,9004,9005,9006,9007,9008,9018,9022,9043,9044});
        CABLE_CODE_BRAND[19].SetValue("MEMOREX", new int[]{3106});
        CABLE_CODE_BRAND[20].SetValue("MOTOROLA", new int[]{3103,3110,3111});
        CABLE_CODE_BRAND[21].SetValue("NET", new int[]{9042});
        CABLE_CODE_BRAND[22].SetValue("OAK", new int[]{9027,9028,9029});
        CABLE_CODE_BRAND[23].SetValue("PACE", new int[]{3107});
        CABLE_CODE_BRAND[24].SetValue("PANASONIC", new int[]{9019,9020,9021});
        CABLE_CODE_BRAND[25].SetValue("PARAGON", new int[]{3106});
        CABLE_CODE_BRAND[26].SetValue("PHILIPS", new int[]{3104});
        CABLE_CODE_BRAND[27].SetValue("PIONEER", new int[]{3107,9014,9015});
        CABLE_CODE_BRAND[28].SetValue("PULSAR", new int[]{3106});
        CABLE_CODE_BRAND[29].SetValue("REGAL", new int[]{9022,9023,9024,9025,9026});
        CABLE_CODE_BRAND[30].SetValue("RODGERS", new int[]{3107});
        CABLE_CODE_BRAND[31].SetValue("RUNCO", new int[]{3106});
        // Nine codes, the second-largest array in this list after the pair at indices 14 and 18.
        CABLE_CODE_BRAND[32].SetValue("SCIENTIFIC ATLANTA", new int[]{3102,3107,3108,3109,9009,9010,9011,9045,9046});
        CABLE_CODE_BRAND[33].SetValue("SEREN", new int[]{3107});
        CABLE_CODE_BRAND[34].SetValue("SIGECOM", new int[]{3107});
        CABLE_CODE_BRAND[35].SetValue("SUSQUEHANNA", new int[]{3107});
        CABLE_CODE_BRAND[36].SetValue("TIME WARNER", new int[]{3107});
        // 9043 here is also in the arrays at indices 14 and 18.
        CABLE_CODE_BRAND[37].SetValue("TOCOM", new int[]{9016,9017,9043});
        CABLE_CODE_BRAND[38].SetValue("TOSHIBA", new int[]{3106});
        CABLE_CODE_BRAND[39].SetValue("VIDEOTRON", new int[]{3107});
        // Both codes, 3105 and 3107, are shared with other entries in this list, so this entry
        // matches wherever either of those brands does.
        CABLE_CODE_BRAND[40].SetValue("WIDEOPENWEST", new int[]{3105,3107});
        CABLE_CODE_BRAND[41].SetValue("ZENITH", new int[]{3105,3106,9012,9013});

                        
        m_CatList[7].category_name = "CABLE";
        m_CatList[7].brand_list    = CABLE_CODE_BRAND;

        // Twenty-three satellite entries at indices 0 to 22. Codes fall between 3001 and 3047,
        // below the 3101 to 3111 values of the cable list.
        BRAND_LIST[] SAT_CODE_BRAND = new BRAND_LIST[23];

        SAT_CODE_BRAND[ 0].SetValue("SONY", new int[]{3001,3042});
        SAT_CODE_BRAND[ 1].SetValue("AMSTRAD", new int[]{3002,3023,3046});
        SAT_CODE_BRAND[ 2].SetValue("AMSTRAD/RADIX", new int[]{3024});
        SAT_CODE_BRAND[ 3].SetValue("B SKY B", new int[]{3041});
        SAT_CODE_BRAND[ 4].SetValue("CANAL +", new int[]{3006});
        SAT_CODE_BRAND[ 5].SetValue("GALAXIS", new int[]{3010,3012,3014,3030,3031});
        SAT_CODE_BRAND[ 6].SetValue("GOLD BOX", new int[]{3036});
        SAT_CODE_BRAND[ 7].SetValue("GRUNDIG", new int[]{3026,3027,3035});
        SAT_CODE_BRAND[ 8].SetValue("HYUNDAI", new int[]{3044});
        SAT_CODE_BRAND[ 9].SetValue("JERROLD", new int[]{3038});
        SAT_CODE_BRAND[10].SetValue("KATHREIN", new int[]{3022,3043});
        SAT_CODE_BRAND[11].SetValue("MATSUI", new int[]{3025});
        SAT_CODE_BRAND[12].SetValue("NIKKO", new int[]{3021});
        SAT_CODE_BRAND[13].SetValue("NOKIA", new int[]{3017,3037});
        SAT_CODE_BRAND[14].SetValue("NTV PLUS 2000", new int[]{3040});
        SAT_CODE_BRAND[15].SetValue("PACE", new int[]{3015,3016,3020});
        SAT_CODE_BRAND[16].SetValue("RADIX", new int[]{3011,3029});
        SAT_CODE_BRAND[17].SetValue("SABA", new int[]{3008,3009,3028,3033,3047});
        SAT_CODE_BRAND[18].SetValue("SABA/THOMSON", new int[]{3032});
        SAT_CODE_BRAND[19].SetValue("SKY MASTER", new int[]{3003,3005});
        SAT_CODE_BRAND[20].SetValue("TECHNISAT", new int[]{3018,3019,3034,3039,3045});
        SAT_CODE_BRAND[21].SetValue("WATSON", new int[]{3004});
        SAT_CODE_BRAND[22].SetValue("ZEHNDER", new int[]{3007,3013});
                        
        m_CatList[8].category_name = "SAT";
        m_CatList[8].brand_list    = SAT_CODE_BRAND;

        // Seven lighting entries at indices 0 to 6. Six labels share one name and differ only by a
        // parenthesised suffix, and each is a separate entry with its own code array.
        BRAND_LIST[] LIGHT_CODE_BRAND = new BRAND_LIST[7];

        LIGHT_CODE_BRAND[ 0].SetValue("LUTRON(Grafik Eye)", new int[]{2001});
        LIGHT_CODE_BRAND[ 1].SetValue("LUTRON(HomeWorks)", new int[]{2004});
        LIGHT_CODE_BRAND[ 2].SetValue("LUTRON(RadioRA)", new int[]{2002});
        LIGHT_CODE_BRAND[ 3].SetValue("LUTRON(Sivoia Shades)", new int[]{2006});
        // Reuses 2001 from index 0, so two labels in this list carry the same code.
        LIGHT_CODE_BRAND[ 4].SetValue("LUTRON(Spacer)", new int[]{2001});
        LIGHT_CODE_BRAND[ 5].SetValue("LUTRON(Spacer System)", new int[]{2003});
        LIGHT_CODE_BRAND[ 6].SetValue("X10", new int[]{2005});
        m_CatList[9].category_name = "LIGHT";
        m_CatList[9].brand_list    = LIGHT_CODE_BRAND;

        // Twenty-six tape entries at indices 0 to 25, built the same way as the CD list but with
        // codes in the 6001 to 6047 range.
        BRAND_LIST[] TAPE_CODE_BRAND = new BRAND_LIST[26];

        TAPE_CODE_BRAND[ 0].SetValue("SONY", new int[]{6001,6002,6003});
        TAPE_CODE_BRAND[ 1].SetValue("AIWA", new int[]{6019,6029,6031});
        TAPE_CODE_BRAND[ 2].SetValue("AKAI", new int[]{6047});
        TAPE_CODE_BRAND[ 3].SetValue("B&O", new int[]{6041});
        TAPE_CODE_BRAND[ 4].SetValue("DENON", new int[]{6007,6008,6020,6021});
        TAPE_CODE_BRAND[ 5].SetValue("HARMAN", new int[]{6024});
        TAPE_CODE_BRAND[ 6].SetValue("JVC", new int[]{6017,6018,6042});
        TAPE_CODE_BRAND[ 7].SetValue("KENWOOD", new int[]{6013,6014,6026});
        TAPE_CODE_BRAND[ 8].SetValue("LG", new int[]{6006});
        TAPE_CODE_BRAND[ 9].SetValue("MARANTZ", new int[]{6033});
        TAPE_CODE_BRAND[10].SetValue("MATSUI", new int[]{6039});
        TAPE_CODE_BRAND[11].SetValue("MISSION", new int[]{6038});
        TAPE_CODE_BRAND[12].SetValue("NAD", new int[]{6023});
        TAPE_CODE_BRAND[13].SetValue("ONKYO", new int[]{6027,6028,6030});
        TAPE_CODE_BRAND[14].SetValue("PHILIPS", new int[]{6015});
        TAPE_CODE_BRAND[15].SetValue("PIONEER", new int[]{6004,6016,6025,6046});
        TAPE_CODE_BRAND[16].SetValue("QUADRAL", new int[]{6034});
        TAPE_CODE_BRAND[17].SetValue("REVOX", new int[]{6035});
        TAPE_CODE_BRAND[18].SetValue("SANYO", new int[]{6009});
        TAPE_CODE_BRAND[19].SetValue("SCHNEIDER", new int[]{6043});
        TAPE_CODE_BRAND[20].SetValue("SHERWOOD", new int[]{6010,6011});
        TAPE_CODE_BRAND[21].SetValue("T+A", new int[]{6040});
        TAPE_CODE_BRAND[22].SetValue("TEAC", new int[]{6045});
        TAPE_CODE_BRAND[23].SetValue("TECHNICS", new int[]{6005,6032});
        TAPE_CODE_BRAND[24].SetValue("UHER", new int[]{6036,6037});
        TAPE_CODE_BRAND[25].SetValue("YAMAHA", new int[]{6012,6022,6044});

        m_CatList[10].category_name = "TAPE";
        m_CatList[10].brand_list    = TAPE_CODE_BRAND;

        // Nine DVR entries at indices 0 to 8. Several code arrays mix values from 3201 to 3222
        // with values from 401 to 413 within one brand.
        BRAND_LIST[] DVR_CODE_BRAND = new BRAND_LIST[9];

        // Six codes in two runs: 3201, 3205 and 3206, then 401 to 403. Values stay in the order
        // written, not ascending, so code reading the array cannot assume sorted values.
        DVR_CODE_BRAND[ 0].SetValue("SONY", new int[]{3201,3205,3206,401,402,403});
        DVR_CODE_BRAND[ 1].SetValue("HUMAX", new int[]{3202,413});
        DVR_CODE_BRAND[ 2].SetValue("LG", new int[]{3222});
        DVR_CODE_BRAND[ 3].SetValue("PANASONIC", new int[]{3203,405,406,407});
        DVR_CODE_BRAND[ 4].SetValue("PHILIPS", new int[]{3202,412});
        // 413 also appears at indices 1 and 8, so three brands in this category share it.
        DVR_CODE_BRAND[ 5].SetValue("PIONEER", new int[]{404,409,410,413});
        DVR_CODE_BRAND[ 6].SetValue("REPLAYTV", new int[]{3203,3204});
        // Shares 3201 with index 0 and 3202 with indices 1 and 4, so a search by either code
        // matches more than one brand.
        DVR_CODE_BRAND[ 7].SetValue("TIVO", new int[]{3201,3202,3221});
        DVR_CODE_BRAND[ 8].SetValue("TOSHIBA", new int[]{408,411,413});
        // Index 11 is the last slot written. After the constructor, m_CatList holds the categories
        // TV, PROJECTOR, VCR, BD/DVD, LD, CD, MD, CABLE, SAT, LIGHT, TAPE and DVR at indices 0 to
        // 11 in that order.
        m_CatList[11].category_name = "DVR";
        m_CatList[11].brand_list    = DVR_CODE_BRAND;
    }
}
