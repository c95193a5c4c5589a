/*
 * Holds a fixed table of seventeen rows keyed "1" to "17", each giving an int name value, a
 * model_name string, a money amount and a probability weight, and answers lookups over it. Dic
 * fills the shared static dictionary once and returns it. Lis (prefix match) and Tem (exact match)
 * each call Dic first, so no separate setup call is needed. Keys passed to Lis and Tem are
 * converted with ToString, so an int 5 finds the row stored under "5".
 */
using System;  
using System.Collections.Generic;
  
public class FluidTemplate
{
    /// <summary>
    /// Shared by all callers for the process lifetime. Dic hands out this same dictionary, so edits
    /// made through it show up in Lis and Tem.
    /// </summary>
    protected static Dictionary<string, FluidTemplate> msData = new Dictionary<string, FluidTemplate>();
    protected static bool msIsInit = false;

    public string key;
    /// <summary>
    /// Despite the name this is an int, not text. Rows store 8001 to 8017, each one more than the
    /// previous row.
    /// </summary>
    public int name;
    public string des;
    /// <summary>
    /// Every row stores the four-character text "null" here, not a null reference, so a null check
    /// on img_name passes for all of them.
    /// </summary>
    public string img_name;
    public string model_name;
    /// <summary>
    /// Every row stores 5 for hotel_getMoney and 2000 for probability, so the rows do not differ in
    /// these two fields.
    /// </summary>
    public int hotel_getMoney;
    public int probability;
  
	/// <summary>
	/// Prefix search: each argument plus ":" forms the prefix, and a row matches when its key plus
	/// ":" starts with it. Lis(1) gives the prefix "1:" and returns only key "1", not "10" to "17",
	/// because "10:" does not begin with "1:". No arguments means an empty prefix and all seventeen
	/// rows.
	/// </summary>
	public static List<FluidTemplate> Lis(params object[] keys)
	{
	    Dic();
		string pTmpKey = "";
	    foreach (object pkey in keys)
	    {
	        pTmpKey = pTmpKey + pkey.ToString() + ":";
	    }
	    List<FluidTemplate> lis = new List<FluidTemplate>();
	    foreach (var item in msData)
	    {
	        if ((item.Key.ToString() + ":").StartsWith(pTmpKey))
	        {
	            lis.Add(item.Value);
	        }
	    }
	    return lis;
	}

    public static Dictionary<string, FluidTemplate> Dic()
    {
		// The flag is raised before any row is added, so the block runs at most once. Because Add
		// throws on a repeated key, new rows need keys that are not already used.
		if (!msIsInit)
	    {
	        msIsInit = true;
	        FluidTemplate temp;
			temp = new FluidTemplate();
	        temp.key = @"1";
	        temp.name = 8001;
	        temp.des = @"";
	        temp.img_name = @"null";
	        temp.model_name = @"role_nan";
	        temp.hotel_getMoney = 5;
	        temp.probability = 2000;
	        msData.Add(temp.key, temp);

	        temp = new FluidTemplate();
	        temp.key = @"2";
	        temp.name = 8002;
	        temp.des = @"";
	        temp.img_name = @"null";
	        temp.model_name = @"role_nan2";
	        temp.hotel_getMoney = 5;
	        temp.probability = 2000;
	        msData.Add(temp.key, temp);

	        temp = new FluidTemplate();
	        temp.key = @"3";
	        temp.name = 8003;
	        temp.des = @"";
	        temp.img_name = @"null";
	        temp.model_name = @"role_gongnv";
	        temp.hotel_getMoney = 5;
	        temp.probability = 2000;
	        msData.Add(temp.key, temp);

	        temp = new FluidTemplate();
	        temp.key = @"4";
	        temp.name = 8004;
	        temp.des = @"";
	        temp.img_name = @"null";
	        temp.model_name = @"role_guifu";
	        temp.hotel_getMoney = 5;
	        temp.probability = 2000;
	        msData.Add(temp.key, temp);

	        temp = new FluidTemplate();
	        temp.key = @"5";
	        temp.name = 8005;
	        temp.des = @"";
	        temp.img_name = @"null";
	        temp.model_name = @"role_huakui";
	        temp.hotel_getMoney = 5;
	        temp.probability = 2000;
	        msData.Add(temp.key, temp);

	        temp = new FluidTemplate();
	        temp.key = @"6";
	        temp.name = 8006;
	        temp.des = @"";
	        temp.img_name = @"null";
	        temp.model_name = @"role_laofu";
	        temp.hotel_getMoney = 5;
	        temp.probability = 2000;
	        msData.Add(temp.key, temp);

	        temp = new FluidTemplate();
	        temp.key = @"7";
	        temp.name = 8007;
	        temp.des = @"";
	        temp.img_name = @"null";
	        temp.model_name = @"role_nv1";
	        temp.hotel_getMoney = 5;
	        temp.probability = 2000;
	        msData.Add(temp.key, temp);

	        temp = new FluidTemplate();
	        temp.key = @"8";
	        temp.name = 8008;
	        temp.des = @"";
	        temp.img_name = @"null";
	        temp.model_name = @"role_pangnv";
	        temp.hotel_getMoney = 5;
	        temp.probability = 2000;
	        msData.Add(temp.key, temp);

	        temp = new FluidTemplate();
	        temp.key = @"9";
	        temp.name = 8009;
	        temp.des = @"";
	        temp.img_name = @"null";
	        temp.model_name = @"role_shaonv";
	        temp.hotel_getMoney = 5;
	        temp.probability = 2000;
	        msData.Add(temp.key, temp);

	        temp = new FluidTemplate();
	        temp.key = @"10";
	        temp.name = 8010;
	        temp.des = @"";
	        temp.img_name = @"null";
	        temp.model_name = @"role_shaonv2";
	        temp.hotel_getMoney = 5;
	        temp.probability = 2000;
	        msData.Add(temp.key, temp);

	        temp = new FluidTemplate();
	        temp.key = @"11";
	        temp.name = 8011;
	        temp.des = @"";
	        temp.img_name = @"null";
	        temp.model_name = @"role_hanshi";
	        temp.hotel_getMoney = 5;
	        temp.probability = 2000;
	        msData.Add(temp.key, temp);

	        temp = new FluidTemplate();
	        temp.key = @"12";
	        temp.name = 8012;
	        temp.des = @"";
	        temp.img_name = @"null";
	        temp.model_name = @"role_laoren";
	        temp.hotel_getMoney = 5;
	        temp.probability = 2000;
	        msData.Add(temp.key, temp);

	        temp = new FluidTemplate();
	        temp.key = @"13";
	        temp.name = 8013;
	        temp.des = @"";
	        temp.img_name = @"null";
	        temp.model_name = @"role_nan3";
	        temp.hotel_getMoney = 5;
	        temp.probability = 2000;
	        msData.Add(temp.key, temp);

	        temp = new FluidTemplate();
	        temp.key = @"14";
	        temp.name = 8014;
	        temp.des = @"";
	        temp.img_name = @"null";
	        temp.model_name = @"role_shusheng";
	        temp.hotel_getMoney = 5;
	        temp.probability = 2000;
	        msData.Add(temp.key, temp);

	        temp = new FluidTemplate();
	        temp.key = @"15";
	        temp.name = 8015;
	        temp.des = @"";
	        temp.img_name = @"null";
	        temp.model_name = @"role_tongzi";
	        temp.hotel_getMoney = 5;
	        temp.probability = 2000;
	        msData.Add(temp.key, temp);

	        temp = new FluidTemplate();
	        temp.key = @"16";
	        temp.name = 8016;
	        temp.des = @"";
	        temp.img_name = @"null";
	        temp.model_name = @"role_wuguan";
	        temp.hotel_getMoney = 5;
	        temp.probability = 2000;
	        msData.Add(temp.key, temp);

	        temp = new FluidTemplate();
	        temp.key = @"17";
	        temp.name = 8017;
	        temp.des = @"";
	        temp.img_name = @"null";
	        temp.model_name = @"role_guizu";
	        temp.hotel_getMoney = 5;
	        temp.probability = 2000;
	        msData.Add(temp.key, temp);


		}
		return msData;
    }

    /// <summary>
    /// Joins the arguments with ":" and looks up the result exactly, returning null on a miss.
    /// Tem(17) returns the role_guizu row and Tem(18) returns null. At least one argument is
    /// required, because keys[0] is read before the length is checked.
    /// </summary>
    public static FluidTemplate Tem(params object[] keys)
	{
	    Dic();
	    System.Text.StringBuilder pKey = new System.Text.StringBuilder(keys[0].ToString());
	    if (keys.Length > 1)
	    {
	        for (int i = 1; i < keys.Length; i++)
	        {
	            pKey.Append(":").Append(keys[i].ToString());
	        }
	    }
	    FluidTemplate temp;
	    if (msData.TryGetValue(pKey.ToString(), out temp))
	    {
	        return temp;
	    }
	    return null;
	}
}
