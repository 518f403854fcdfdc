/// <summary>
/// IRCode management
/// </summary>
public abstract class IRCodeManager
{
    /// <summary>
    /// Every lookup method returns OK (0) on success and NG (-1) on failure; out values are
    /// assigned either way.
    /// </summary>
    protected const int	NG	= -1;
    protected const int	OK	=  0;
    #region Private member variables

    /// <summary>
    /// One brand: its name and its PP codes. A code's position in ppcode_list is the PP code ID
    /// used by GetPPCodeID and GetPPCode.
    /// </summary>
    protected struct BRAND_LIST		/* brand list */
    {
        public string brand_name;		/* brand name */
        public int[] ppcode_list;			/* ppcode list */

        public void SetValue(string name, params int[] list)
        {
            brand_name = name;
            ppcode_list = list;
        }

        public BRAND_LIST(string name, int[] list)
        {
            brand_name = name;
            ppcode_list = list;
        }
    }

    /// <summary>
    /// One category: its name and brands. A null brand_list marks a category with no data, which
    /// GetCategoryNames skips and GetBrandCount and GetPPCode report as NG.
    /// </summary>
    protected struct CATEGORY_DATA_LIST
    {
        public string category_name;
        public BRAND_LIST[] brand_list;

        public CATEGORY_DATA_LIST(string name, BRAND_LIST[] list)
        {
            category_name = name;
            brand_list    = list;
        }
    }

    /// <summary>
    /// Values 0 to 14 are indices into m_CatList; LM_CATE_ID_MAX equals its length and the literal
    /// 15 used in the range checks. LM_CATE_ID_NONE fails every such check.
    /// </summary>
    protected enum enum_cat_id : int
    {
        LM_CATE_ID_TV = 0,
        LM_CATE_ID_PRJCTR = 1,
        LM_CATE_ID_VCR = 2,
        LM_CATE_ID_DVD = 3,
        LM_CATE_ID_LD = 4,
        LM_CATE_ID_CD = 5,
        LM_CATE_ID_MD = 6,
        LM_CATE_ID_CABLE = 7,
        LM_CATE_ID_SAT = 8,
        LM_CATE_ID_LIGHT = 9,
        LM_CATE_ID_TAPE = 10,
        LM_CATE_ID_DVR = 11,
        LM_CATE_ID_TUNER = 12,
        LM_CATE_ID_DVDR = 13,
        LM_CATE_ID_BDR = 14,
        LM_CATE_ID_MAX = 15,
        LM_CATE_ID_NONE = 255,
    }

    /// <summary>
    /// GetKeyStrings accepts only values below LM_COMP_ID_MAX; COMMON_TV, COMMON_PRJ and
    /// COMMON_LIGHT select their own key tables.
    /// </summary>
    protected enum enum_component_id : int
    {
        LM_COMP_ID_VIDEO1 = 0,
        LM_COMP_ID_VIDEO2 = 1,
        LM_COMP_ID_BD = 2,
        LM_COMP_ID_DVD = 3,
        LM_COMP_ID_SAT = 4,
        LM_COMP_ID_TV = 5,
        LM_COMP_ID_TAPE = 6,
        LM_COMP_ID_MD = 7,
        LM_COMP_ID_CD = 8,
        LM_COMP_ID_PHONO = 9,
        LM_COMP_ID_MULTICH = 10,
        LM_COMP_ID_HDMI1 = 11,
        LM_COMP_ID_HDMI2 = 12,
        LM_COMP_ID_HDMI3 = 13,
        LM_COMP_ID_HDMI4 = 14,
        LM_COMP_ID_HDMI5 = 15,
        LM_COMP_ID_HDMI6 = 16,
        LM_COMP_ID_COMMON_TV = 17,
        LM_COMP_ID_COMMON_PRJ = 18,
        LM_COMP_ID_COMMON_LIGHT = 19,
        LM_COMP_ID_TUNER = 20,
        LM_COMP_ID_MAX = 21,
    }

    /// <summary>
    /// Fixed at 15 entries, one per category ID; an entry never filled has a null name and a null
    /// brand_list. The size must stay in step with LM_CATE_ID_MAX and the 15 checked in each
    /// method.
    /// </summary>
    protected CATEGORY_DATA_LIST[] m_CatList = new CATEGORY_DATA_LIST[15];

    /// <summary>
    /// Key labels by code number: index i holds the label of CODE#(i+1). All four tables have 38
    /// entries, so one index means the same code in each; null marks a code with no key for that
    /// component.
    /// </summary>
    protected string[] m_CommonKeyTbl = {
        "CODE# 1 POWER"            /* CODE#1  */,
        "CODE# 2 1"                /* CODE#2  */,
        "CODE# 3 2"                /* CODE#3  */,
        "CODE# 4 3"                /* CODE#4  */,
        "CODE# 5 4"                /* CODE#5  */,
        "CODE# 6 5"                /* CODE#6  */,
        "CODE# 7 6"                /* CODE#7  */,
        "CODE# 8 7"                /* CODE#8  */,
        "CODE# 9 8"                /* CODE#9  */,
        "CODE#10 9"                /* CODE#10 */,
        "CODE#11 0"                /* CODE#11 */,
        "CODE#12 DOT"              /* CODE#12 */,
        "CODE#13 ENTER"            /* CODE#13 */,
        "CODE#14 INPUT"            /* CODE#14 */,
        "CODE#15 DISPLAY"          /* CODE#15 */,
        "CODE#16 TOP MENU"         /* CODE#16 */,
        "CODE#17 REW"              /* CODE#17 */,
        "CODE#18 PLAY"             /* CODE#18 */,
        "CODE#19 FF"               /* CODE#19 */,
        "CODE#20 REC"              /* CODE#20 */,
        "CODE#21 STOP"             /* CODE#21 */,
        "CODE#22 PAUSE"            /* CODE#22 */,
        "CODE#23 PREVIOUS"         /* CODE#23 */,
        "CODE#24 NEXT"             /* CODE#24 */,
        "CODE#25 UP"               /* CODE#25 */,
        "CODE#26 DOWN"             /* CODE#26 */,
        "CODE#27 LEFT"             /* CODE#27 */,
        "CODE#28 RIGHT"            /* CODE#28 */,
        "CODE#29 MENU"             /* CODE#29 */,
        "CODE#30 OK"               /* CODE#30 */,
        "CODE#31 RETURN"           /* CODE#31 */,
        "CODE#32 CH UP"            /* CODE#32 */,
        "CODE#33 CH DOWN"          /* CODE#33 */,
        "CODE#34 A"                /* CODE#34 */,
        "CODE#35 B"                /* CODE#35 */,
        "CODE#36 C"                /* CODE#36 */,
        "CODE#37 POWER ON"         /* CODE#37 */,
        "CODE#38 POWER OFF"        /* CODE#38 */
    };

    /// <summary>
    /// Same layout as the common table, with GUIDE at CODE#16 and no transport or A/B/C keys.
    /// </summary>
    protected string[] m_TVKeyTbl = {
        "CODE# 1 POWER"            /* CODE#1  */,
        "CODE# 2 1"                /* CODE#2  */,
        "CODE# 3 2"                /* CODE#3  */,
        "CODE# 4 3"                /* CODE#4  */,
        "CODE# 5 4"                /* CODE#5  */,
        "CODE# 6 5"                /* CODE#6  */,
        "CODE# 7 6"                /* CODE#7  */,
        "CODE# 8 7"                /* CODE#8  */,
        "CODE# 9 8"                /* CODE#9  */,
        "CODE#10 9"                /* CODE#10 */,
        "CODE#11 0"                /* CODE#11 */,
        "CODE#12 DOT"              /* CODE#12 */,
        "CODE#13 ENTER"            /* CODE#13 */,
        "CODE#14 INPUT"            /* CODE#14 */,
        "CODE#15 DISPLAY"          /* CODE#15 */,
        "CODE#16 GUIDE"            /* CODE#16 */,
        null                       /* CODE#17 */,
        null                       /* CODE#18 */,
        null                       /* CODE#19 */,
        null                       /* CODE#20 */,
        null                       /* CODE#21 */,
        null                       /* CODE#22 */,
        null                       /* CODE#23 */,
        null                       /* CODE#24 */,
        "CODE#25 UP"               /* CODE#25 */,
        "CODE#26 DOWN"             /* CODE#26 */,
        "CODE#27 LEFT"             /* CODE#27 */,
        "CODE#28 RIGHT"            /* CODE#28 */,
        "CODE#29 MENU"             /* CODE#29 */,
        "CODE#30 OK"               /* CODE#30 */,
        "CODE#31 RETURN"           /* CODE#31 */,
        "CODE#32 CH UP"            /* CODE#32 */,
        "CODE#33 CH DOWN"          /* CODE#33 */,
        null                       /* CODE#34 */,
        null                       /* CODE#35 */,
        null                       /* CODE#36 */,
        "CODE#37 POWER ON"         /* CODE#37 */,
        "CODE#38 POWER OFF"        /* CODE#38 */
    };

    /// <summary>
    /// Only power, input, display, menu navigation and return keys exist here.
    /// </summary>
    protected string[] m_ProjKeyTbl = {
        "CODE# 1 POWER"            /* CODE#1  */,
        null                       /* CODE#2  */,
        null                       /* CODE#3  */,
        null                       /* CODE#4  */,
        null                       /* CODE#5  */,
        null                       /* CODE#6  */,
        null                       /* CODE#7  */,
        null                       /* CODE#8  */,
        null                       /* CODE#9  */,
        null                       /* CODE#10 */,
        null                       /* CODE#11 */,
        null                       /* CODE#12 */,
        null                       /* CODE#13 */,
        "CODE#14 INPUT"            /* CODE#14 */,
        "CODE#15 DISPLAY"          /* CODE#15 */,
        null                       /* CODE#16 */,
        null                       /* CODE#17 */,
        null                       /* CODE#18 */,
        null                       /* CODE#19 */,
        null                       /* CODE#20 */,
        null                       /* CODE#21 */,
        null                       /* CODE#22 */,
        null                       /* CODE#23 */,
        null                       /* CODE#24 */,
        "CODE#25 UP"               /* CODE#25 */,
        "CODE#26 DOWN"             /* CODE#26 */,
        "CODE#27 LEFT"             /* CODE#27 */,
        "CODE#28 RIGHT"            /* CODE#28 */,
        "CODE#29 MENU"             /* CODE#29 */,
        "CODE#30 OK"               /* CODE#30 */,
        "CODE#31 RETURN"           /* CODE#31 */,
        null                       /* CODE#32 */,
        null                       /* CODE#33 */,
        null                       /* CODE#34 */,
        null                       /* CODE#35 */,
        null                       /* CODE#36 */,
        "CODE#37 POWER ON"         /* CODE#37 */,
        "CODE#38 POWER OFF"        /* CODE#38 */
    };

    /// <summary>
    /// Light codes reuse the numbering with other meanings, e.g. CODE#1 is LIGHT OFF rather than
    /// POWER.
    /// </summary>
    protected string[] m_LightKeyTbl = {
        "CODE# 1 LIGHT OFF"        /* CODE#1  */,
        "CODE# 2 SCENE1"           /* CODE#2  */,
        "CODE# 3 SCENE2"           /* CODE#3  */,
        "CODE# 4 SCENE3"           /* CODE#4  */,
        "CODE# 5 SCENE4"           /* CODE#5  */,
        "CODE# 6 SCENE5"           /* CODE#6  */,
        "CODE# 7 SCENE6"           /* CODE#7  */,
        "CODE# 8 SCENE7"           /* CODE#8  */,
        "CODE# 9 SCENE8"           /* CODE#9  */,
        "CODE#10 SCENE9"           /* CODE#10 */,
        "CODE#11 SCENE10"          /* CODE#11 */,
        "CODE#12 SCENE11"          /* CODE#12 */,
        "CODE#13 SCENE12"          /* CODE#13 */,
        "CODE#14 SCENE13"          /* CODE#14 */,
        "CODE#15 SCENE14"          /* CODE#15 */,
        "CODE#16 SCENE15"          /* CODE#16 */,
        "CODE#17 SCENE16"          /* CODE#17 */,
        "CODE#18 ALL ON "          /* CODE#18 */,
        "CODE#19 ALL OFF"          /* CODE#19 */,
        "CODE#20 ON"               /* CODE#20 */,
        "CODE#21 OFF"              /* CODE#21 */,
        null                       /* CODE#22 */,
        null                       /* CODE#23 */,
        null                       /* CODE#24 */,
        "CODE#25 RAISE"            /* CODE#25 */,
        "CODE#26 LOWER"            /* CODE#26 */,
        "CODE#27 TOGGLE"           /* CODE#27 */,
        null                       /* CODE#28 */,
        null                       /* CODE#29 */,
        null                       /* CODE#30 */,
        null                       /* CODE#31 */,
        null                       /* CODE#32 */,
        null                       /* CODE#33 */,
        null                       /* CODE#34 */,
        null                       /* CODE#35 */,
        null                       /* CODE#36 */,
        null                       /* CODE#37 */,
        null                       /* CODE#38 */
    };

    #endregion

    public IRCodeManager()
    {
    }

    #region IRCacheManagerAPIs

    /// <summary>
    /// Get the number of available device types.
    /// </summary>
    /// <param name="max_num">Number of available device types</param>
    /// <returns>0:success -1:erroe</returns>
    public int GetCategoryCount( out int max_num )
    {
        // Always 15, counting categories without data too; GetCategoryNames lists only the filled
        // ones.
        max_num = 15;
        return OK;
    }

    /// <summary>
    /// Get device type name.</summary>
    /// <param name="cat_id">Device type ID</param>
    /// <param name="name">Device type name</param>
    /// <returns>0:success -1:erroe</returns>
    public int GetCategoryName( int cat_id, out string name )
    {
        if ( cat_id >= 15 )
        {
            name = null;
            return NG;
        }

        // An unfilled entry yields a null name together with OK.
        name = m_CatList[cat_id].category_name;
        return OK;
    }

    /// <summary>
    /// Get device type ID.</summary>
    /// <param name="cat_name">Device type name</param>
    /// <returns>Device type ID (if not exist, return LM_CATE_ID_TV)</returns>
    public int GetCategoryId(string cat_name)
    {
        // Ordinal, case-sensitive match; the first matching index wins. A null cat_name matches
        // the first unfilled entry. No match returns OK, which is 0 and so equal to LM_CATE_ID_TV.
        for(int i = 0; m_CatList.Length > i; i++)
        {
            if(cat_name == m_CatList[i].category_name)
            {
                return i;
            }
        }

        // Not found
        return OK;
    }

    public int GetCategoryNames( out string[] strCategoryNames )
    {
        int brandCount = 0;
        int brandcountInEach = 0;

        // The first pass sizes the result exactly and the second fills it in category ID order.
        // With no filled category the result is an empty array, never null.
        for(int i=0; m_CatList.Length > i; i++)
        {
            if( m_CatList[i].brand_list != null )
                brandCount++;
        }

        strCategoryNames = new string[brandCount];

        for(int i=0; m_CatList.Length > i; i++)
        {
            if( m_CatList[i].brand_list != null )
            {
                strCategoryNames[brandcountInEach++] = m_CatList[i].category_name;
            }
        }

        return OK;
    }

    /// <summary>
    /// Retrieve number of manufacturers of the specified device type.
    /// </summary>
    /// <param name="cat_id">Device type ID</param>
    /// <param name="max_num">Number of manufacturers</param>
    /// <returns>0:success -1:erroe</returns>
    public int GetBrandCount( int cat_id, out int max_num )
    {
        // The || short-circuits, so brand_list is read only for an in-range cat_id.
        if ( cat_id >= 15 ||
            m_CatList[cat_id].brand_list == null )
        {
            max_num = 0;
            return NG;
        }

        max_num = m_CatList[cat_id].brand_list.Length;
        return OK;
    }

    /// <summary>
    /// Retrieve manufacturer name of the specified device type.
    /// </summary>
    /// <param name="cat_id">Device type ID</param>
    /// <param name="br_id">Manufacturer ID</param>
    /// <param name="name">Manufacturer name</param>
    /// <returns>0:success -1:erroe</returns>
    public int GetBrandName( int cat_id, int br_id, out string name )
    {
        // The catch turns a negative ID or a null brand_list into NG with a null name instead of
        // an exception.
        try
        {
            if ( cat_id >= 15 )
            {
                name = null;
                return NG;
            }

            if ( br_id >= m_CatList[cat_id].brand_list.Length )
            {
                name = null;
                return NG;
            }

            name = m_CatList[cat_id].brand_list[br_id].brand_name;
            return OK;

        }
        catch
        {
            name = null;
            return NG;
        }

    }

    public int GetBrandNames( string catName, out string[] strBrandNames )
    {
        for( int i=0; m_CatList.Length > i; i++)
        {
            // Only the first category with this name is used; one without brand data gives NG.
            if( m_CatList[i].category_name == catName )
            {
                if( m_CatList[i].brand_list == null )
                    break;
                strBrandNames = new string[m_CatList[i].brand_list.Length];
                for( int j=0; m_CatList[i].brand_list.Length > j; j++ )
                {

                    strBrandNames[j] = m_CatList[i].brand_list[j].brand_name;
                }
                return OK;
            }
        }

        // Not found
        strBrandNames = null;
        return NG;
    }

    public int GetPPCodeLists(string strCat, string strBrand, out string[] outList)
    {
        for(int i = 0; m_CatList.Length > i; i++)
        {
            if(m_CatList[i].category_name == strCat)
            {
                for(int j = 0; m_CatList[i].brand_list != null && m_CatList[i].brand_list.Length > j; j++)
                {
                    if(strBrand == m_CatList[i].brand_list[j].brand_name)
                    {
                        outList = new string[m_CatList[i].brand_list[j].ppcode_list.Length];

                        for(int k = 0; m_CatList[i].brand_list[j].ppcode_list.Length > k; k++)
                        {
                            // Pads to at least four digits: 12 gives "0012", while 12345 stays
                            // "12345".
                            outList[k] = m_CatList[i].brand_list[j].ppcode_list[k].ToString("0000");
                        }

                        return OK;
                    }
                }
                // Only the first category with this name is searched; a brand missing there, or
                // no brand data, gives NG without looking further.
                break;
            }
        }

        // Not found
        outList = null;
        return NG;
    }

    /// <summary>
    /// Retrieve number of PP codes of the specified device type and manufacturer.
    /// </summary>
    /// <param name="cat_id">Device type ID</param>
    /// <param name="br_id">Manufacturere ID</param>
    /// <param name="max_num">Number of PP codes</param>
    /// <returns>0:success -1:erroe</returns>
    public int GetPPCodeCount( int cat_id, int br_id,out int max_num )
    {
        if ( cat_id >= 15 )
        {
            max_num = 0;
            return NG;
        }

        if ( m_CatList[cat_id].brand_list == null ||
            br_id >= m_CatList[cat_id].brand_list.Length )
        {
            max_num = 0;
            return NG;
        }

        max_num = m_CatList[cat_id].brand_list[br_id].ppcode_list.Length;
        return OK;
    }

    /// <summary>
    /// Retrieve PP code discrimination ID from the retrieval value.
    /// </summary>
    /// <param name="cat_id">Device type ID</param>
    /// <param name="br_id">Manufacturer ID</param>
    /// <param name="ppcode">PP code</param>
    /// <param name="nPPCodeID">PP code discrimination ID</param>
    /// <returns>0:success -1:erroe</returns>
    public int GetPPCodeID( int cat_id, int br_id, int ppcode, out int nPPCodeID )
    {
        // The && short-circuits, so brand_list is read only for an in-range cat_id that has one.
        if ( cat_id < 15 &&
             m_CatList[cat_id].brand_list != null &&
             br_id < m_CatList[cat_id].brand_list.Length )
        {
            // Linear search; with duplicate codes the first index is returned.
            for ( int i = 0;i < m_CatList[cat_id].brand_list[br_id].ppcode_list.Length;i++ )
            {
                if ( m_CatList[cat_id].brand_list[br_id].ppcode_list[i] == ppcode )
                {
                    nPPCodeID = i;
                    return OK;
                }
            }
        }

        // not found
        nPPCodeID = 0;	// default
        // The 0 left in nPPCodeID is also a valid ID, so only the return value tells failure
        // apart.
        return NG;
    }

    /// <summary>
    /// Retrieve PP code from the PP code discrimination ID.</summary>
    /// <param name="cat_id">Device type ID</param>
    /// <param name="br_id">Manufacturer ID</param>
    /// <param name="ppcode_id">PP code discrimination D</param>
    /// <param name="ppcode_data">PP code</param>
    /// <returns>0:success -1:erroe</returns>
    public int GetPPCode( int cat_id, int br_id, int ppcode_id, out int ppcode_data )
    {
        // Checks run in this order so each index is bounds-checked before the array it indexes is
        // read.
        if ( cat_id >= 15 )
        {
            ppcode_data = 0;
            return NG;
        }

        if ( m_CatList[cat_id].brand_list == null ||
            br_id >= m_CatList[cat_id].brand_list.Length )
        {
            ppcode_data = 0;
            return NG;
        }

        if ( ppcode_id >= m_CatList[cat_id].brand_list[br_id].ppcode_list.Length )
        {
            ppcode_data = 0;
            return NG;
        }

        ppcode_data = m_CatList[cat_id].brand_list[br_id].ppcode_list[ppcode_id];
        return OK;
    }

    /// <summary>
    /// Retrieve label (on the remote controller image) of the specified remote controller keys.
    /// </summary>
    /// <param name="component_id">Component ID</param>
    /// <param name="outList">string array that stores the result</param>
    /// <returns>0:success -1:erroe</returns>
    public int GetKeyStrings(int component_id,out string[] outList)
    {
        // The three shared IDs are tested before the general range so they get their own tables
        // rather than the common one.
        if(enum_component_id.LM_COMP_ID_COMMON_TV == (enum_component_id)component_id)
        {
            // The table itself is handed out, not a copy; writes by a caller change it for later
            // calls.
            outList = this.m_TVKeyTbl;
        }
        else if(enum_component_id.LM_COMP_ID_COMMON_PRJ == (enum_component_id)component_id)
        {
            outList = this.m_ProjKeyTbl;
        }
        else if(enum_component_id.LM_COMP_ID_COMMON_LIGHT == (enum_component_id)component_id)
        {
            outList = this.m_LightKeyTbl;
        }
        else if(
            component_id >= 0 &&
            component_id < (int)enum_component_id.LM_COMP_ID_MAX
          )
        {
            outList = this.m_CommonKeyTbl;
        }
        else
        {
            // An out-of-range ID gets a one-element array holding an empty string rather than
            // null.
            outList = new string[1];
            outList[0] = "";
            return NG;
        }

        return OK;
    }

    #endregion
}
