/*
 * Holds the item rows in one static dictionary that is filled once, on demand, and only read after
 * that. Dic builds every row on its first call and sets msIsInit, so later calls return the same
 * dictionary without touching it. Tem calls Dic itself, so a caller needs no set-up call before a
 * lookup. Tem turns its arguments into a colon-joined string key and reads the row from that
 * shared dictionary, or returns null when none matches. Both the dictionary and its rows are
 * handed out as they are, so anything a caller writes into them is seen by every later lookup.
 */
using System;  
using System.Collections.Generic;
  
/// <summary>
/// Item table keyed by item id: 1 exp, 2 coins, 3 gems, 4 to 10 the ingredients (meat, poultry,
/// fish, rice, vegetables, eggs, milk), 16 to 71 the recipe fragments that CookbookTemplate's
/// chipItemId names. item_name and item_des are StringTemplate keys; a fragment's item_des takes
/// the recipe's chipNeedNum as {0}.
/// </summary>
public class ItemTemplate
{
    /// <summary>
    /// Keys are "1" to "11" and "16" to "71". Ids 12 to 15 have no row, so Tem(12) returns null and
    /// a caller must handle that.
    /// </summary>
    protected static Dictionary<string, ItemTemplate> msData = new Dictionary<string, ItemTemplate>();
    /// <summary>
    /// Guards the one-time fill in Dic. It is only ever set to true, so the table is never rebuilt
    /// while the program runs.
    /// </summary>
    protected static bool msIsInit = false;

    /// <summary>
    /// Always equal to the dictionary key the row is stored under, so a row taken from Dic's values
    /// still knows its own id.
    /// </summary>
    public string key;
    /// <summary>
    /// Every row follows the pattern 4000 + id: row "7" has 4007, row "71" has 4071.
    /// </summary>
    public int item_name;
    /// <summary>
    /// The rows do not share one pattern. Exp, coins and gems use 2018 to 2020, the ingredients 4
    /// to 10 use 2011 to 2017, row 11 uses 1071, and all 56 fragment rows share 1072. The
    /// fragments' descriptions therefore differ only in the number filled in for {0}.
    /// </summary>
    public int item_des;
    /// <summary>
    /// Always "item_" followed by the row's id, for example "item_3" for row 3.
    /// </summary>
    public string icon;
  
    /// <summary>
    /// Returns the full table, building it on the first call. Lis-style prefix searches and Tem
    /// lookups both depend on this running first.
    /// </summary>
    public static Dictionary<string, ItemTemplate> Dic()
    {
		if (!msIsInit)
	    {
	        // The flag is set before any row is added. If an Add threw partway through, later
	        // calls would return the partly filled table rather than try again.
	        msIsInit = true;
	        // One variable is reused, but each row gets a fresh object, so no two keys point at
	        // the same row.
	        ItemTemplate temp;
	        temp = new ItemTemplate();
	        temp.key = @"1";
	        temp.item_name = 4001;
	        temp.item_des = 2018;
	        temp.icon = @"item_1";
	        // Dictionary.Add throws on a key that is already present, so every row added below
	        // must use a new id.
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"2";
	        temp.item_name = 4002;
	        temp.item_des = 2019;
	        temp.icon = @"item_2";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"3";
	        temp.item_name = 4003;
	        temp.item_des = 2020;
	        temp.icon = @"item_3";
	        msData.Add(temp.key, temp);

	        // Rows 4 to 10 are the ingredients. Their item_des values run 2011 to 2017 in id
	        // order, which is a separate run from the 2018 to 2020 used by rows 1 to 3.
	        temp = new ItemTemplate();
	        temp.key = @"4";
	        temp.item_name = 4004;
	        temp.item_des = 2011;
	        temp.icon = @"item_4";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"5";
	        temp.item_name = 4005;
	        temp.item_des = 2012;
	        temp.icon = @"item_5";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"6";
	        temp.item_name = 4006;
	        temp.item_des = 2013;
	        temp.icon = @"item_6";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"7";
	        temp.item_name = 4007;
	        temp.item_des = 2014;
	        temp.icon = @"item_7";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"8";
	        temp.item_name = 4008;
	        temp.item_des = 2015;
	        temp.icon = @"item_8";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"9";
	        temp.item_name = 4009;
	        temp.item_des = 2016;
	        temp.icon = @"item_9";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"10";
	        temp.item_name = 4010;
	        temp.item_des = 2017;
	        temp.icon = @"item_10";
	        msData.Add(temp.key, temp);

	        // Row 11 sits outside both the ingredient and the fragment ranges, and it is the only
	        // row with item_des 1071.
	        temp = new ItemTemplate();
	        temp.key = @"11";
	        temp.item_name = 4011;
	        temp.item_des = 1071;
	        temp.icon = @"item_11";
	        msData.Add(temp.key, temp);

	        // The fragment rows start here and run without a gap from 16 to 71, 56 rows in all.
	        // Each one differs from the next only in its id, name key and icon.
	        temp = new ItemTemplate();
	        temp.key = @"16";
	        temp.item_name = 4016;
	        temp.item_des = 1072;
	        temp.icon = @"item_16";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"17";
	        temp.item_name = 4017;
	        temp.item_des = 1072;
	        temp.icon = @"item_17";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"18";
	        temp.item_name = 4018;
	        temp.item_des = 1072;
	        temp.icon = @"item_18";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"19";
	        temp.item_name = 4019;
	        temp.item_des = 1072;
	        temp.icon = @"item_19";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"20";
	        temp.item_name = 4020;
	        temp.item_des = 1072;
	        temp.icon = @"item_20";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"21";
	        temp.item_name = 4021;
	        temp.item_des = 1072;
	        temp.icon = @"item_21";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"22";
	        temp.item_name = 4022;
	        temp.item_des = 1072;
	        temp.icon = @"item_22";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"23";
	        temp.item_name = 4023;
	        temp.item_des = 1072;
	        temp.icon = @"item_23";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"24";
	        temp.item_name = 4024;
	        temp.item_des = 1072;
	        temp.icon = @"item_24";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"25";
	        temp.item_name = 4025;
	        temp.item_des = 1072;
	        temp.icon = @"item_25";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"26";
	        temp.item_name = 4026;
	        temp.item_des = 1072;
	        temp.icon = @"item_26";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"27";
	        temp.item_name = 4027;
	        temp.item_des = 1072;
	        temp.icon = @"item_27";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"28";
	        temp.item_name = 4028;
	        temp.item_des = 1072;
	        temp.icon = @"item_28";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"29";
	        temp.item_name = 4029;
	        temp.item_des = 1072;
	        temp.icon = @"item_29";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"30";
	        temp.item_name = 4030;
	        temp.item_des = 1072;
	        temp.icon = @"item_30";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"31";
	        temp.item_name = 4031;
	        temp.item_des = 1072;
	        temp.icon = @"item_31";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"32";
	        temp.item_name = 4032;
	        temp.item_des = 1072;
	        temp.icon = @"item_32";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"33";
	        temp.item_name = 4033;
	        temp.item_des = 1072;
	        temp.icon = @"item_33";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"34";
	        temp.item_name = 4034;
	        temp.item_des = 1072;
	        temp.icon = @"item_34";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"35";
	        temp.item_name = 4035;
	        temp.item_des = 1072;
	        temp.icon = @"item_35";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"36";
	        temp.item_name = 4036;
	        temp.item_des = 1072;
	        temp.icon = @"item_36";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"37";
	        temp.item_name = 4037;
	        temp.item_des = 1072;
	        temp.icon = @"item_37";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"38";
	        temp.item_name = 4038;
	        temp.item_des = 1072;
	        temp.icon = @"item_38";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"39";
	        temp.item_name = 4039;
	        temp.item_des = 1072;
	        temp.icon = @"item_39";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"40";
	        temp.item_name = 4040;
	        temp.item_des = 1072;
	        temp.icon = @"item_40";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"41";
	        temp.item_name = 4041;
	        temp.item_des = 1072;
	        temp.icon = @"item_41";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"42";
	        temp.item_name = 4042;
	        temp.item_des = 1072;
	        temp.icon = @"item_42";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"43";
	        temp.item_name = 4043;
	        temp.item_des = 1072;
	        temp.icon = @"item_43";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"44";
	        temp.item_name = 4044;
	        temp.item_des = 1072;
	        temp.icon = @"item_44";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"45";
	        temp.item_name = 4045;
	        temp.item_des = 1072;
	        temp.icon = @"item_45";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"46";
	        temp.item_name = 4046;
	        temp.item_des = 1072;
	        temp.icon = @"item_46";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"47";
	        temp.item_name = 4047;
	        temp.item_des = 1072;
	        temp.icon = @"item_47";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"48";
	        temp.item_name = 4048;
	        temp.item_des = 1072;
	        temp.icon = @"item_48";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"49";
	        temp.item_name = 4049;
	        temp.item_des = 1072;
	        temp.icon = @"item_49";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"50";
	        temp.item_name = 4050;
	        temp.item_des = 1072;
	        temp.icon = @"item_50";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"51";
	        temp.item_name = 4051;
	        temp.item_des = 1072;
	        temp.icon = @"item_51";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"52";
	        temp.item_name = 4052;
	        temp.item_des = 1072;
	        temp.icon = @"item_52";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"53";
	        temp.item_name = 4053;
	        temp.item_des = 1072;
	        temp.icon = @"item_53";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"54";
	        temp.item_name = 4054;
	        temp.item_des = 1072;
	        temp.icon = @"item_54";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"55";
	        temp.item_name = 4055;
	        temp.item_des = 1072;
	        temp.icon = @"item_55";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"56";
	        temp.item_name = 4056;
	        temp.item_des = 1072;
	        temp.icon = @"item_56";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"57";
	        temp.item_name = 4057;
	        temp.item_des = 1072;
	        temp.icon = @"item_57";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"58";
	        temp.item_name = 4058;
	        temp.item_des = 1072;
	        temp.icon = @"item_58";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"59";
	        temp.item_name = 4059;
	        temp.item_des = 1072;
	        temp.icon = @"item_59";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"60";
	        temp.item_name = 4060;
	        temp.item_des = 1072;
	        temp.icon = @"item_60";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"61";
	        temp.item_name = 4061;
	        temp.item_des = 1072;
	        temp.icon = @"item_61";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"62";
	        temp.item_name = 4062;
	        temp.item_des = 1072;
	        temp.icon = @"item_62";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"63";
	        temp.item_name = 4063;
	        temp.item_des = 1072;
	        temp.icon = @"item_63";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"64";
	        temp.item_name = 4064;
	        temp.item_des = 1072;
	        temp.icon = @"item_64";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"65";
	        temp.item_name = 4065;
	        temp.item_des = 1072;
	        temp.icon = @"item_65";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"66";
	        temp.item_name = 4066;
	        temp.item_des = 1072;
	        temp.icon = @"item_66";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"67";
	        temp.item_name = 4067;
	        temp.item_des = 1072;
	        temp.icon = @"item_67";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"68";
	        temp.item_name = 4068;
	        temp.item_des = 1072;
	        temp.icon = @"item_68";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"69";
	        temp.item_name = 4069;
	        temp.item_des = 1072;
	        temp.icon = @"item_69";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"70";
	        temp.item_name = 4070;
	        temp.item_des = 1072;
	        temp.icon = @"item_70";
	        msData.Add(temp.key, temp);

	        temp = new ItemTemplate();
	        temp.key = @"71";
	        temp.item_name = 4071;
	        temp.item_des = 1072;
	        temp.icon = @"item_71";
	        msData.Add(temp.key, temp);

		}
		// Returns the same instance on every call. Adding or removing entries through it changes
		// the table for all later callers.
		return msData;
    }

    /// <summary>
    /// Needs at least one key. Tem() with no arguments fails when it reads keys[0], and a null
    /// argument fails when its ToString is called. Keys may be ints or strings, because only their
    /// text is used: Tem(5) and Tem("5") both find row 5.
    /// </summary>
    public static ItemTemplate Tem(params object[] keys)
	{
	    Dic();
	    // The first key starts the lookup string. Any further keys are appended after colons,
	    // following the same joining rule as the other templates.
	    System.Text.StringBuilder pKey = new System.Text.StringBuilder(keys[0].ToString());
	    if (keys.Length > 1)
	    {
	        for (int i = 1; i < keys.Length; i++)
	        {
	            // For example, Tem(1, 2) builds "1:2". No item key contains a colon, so a lookup
	            // with more than one key finds no row here.
	            pKey.Append(":").Append(keys[i].ToString());
	        }
	    }
	    ItemTemplate temp;
	    // TryGetValue is used so a missing id yields null instead of an exception. Callers use the
	    // result directly and have to check for null themselves.
	    if (msData.TryGetValue(pKey.ToString(), out temp))
	    {
	        return temp;
	    }
	    return null;
	}
}
