/*
 * Holds named numeric settings. Each row pairs a descriptive string key with one float value in
 * goobal_num, and the table is filled once from the literals in Dic. A single setting is read with
 * Tem; for example, Tem("investor_coin_min").goobal_num gives 150. Lis and Tem share the same
 * lazy-fill path through Dic and the same ":" joining of their arguments.
 */
using System;  
using System.Collections.Generic;
  
public class GlobalTemplate
{
    /// <summary>
    /// One entry per setting name, shared process-wide. Dic returns this instance itself, so
    /// changes made through it are visible to later Tem and Lis calls.
    /// </summary>
    protected static Dictionary<string, GlobalTemplate> msData = new Dictionary<string, GlobalTemplate>();
    protected static bool msIsInit = false;

    public string key;
    /// <summary>
    /// Every value is stored as a float, including whole counts such as 3500 for initiate_coin, so
    /// integer consumers have to convert it.
    /// </summary>
    public float goobal_num;
  
	/// <summary>
	/// Setting names contain no ":", so prefix matching here only succeeds on a full name.
	/// Lis("investor_coin_min") builds "investor_coin_min:" and returns that one row.
	/// Lis("investor") builds "investor:" and returns an empty list, since "investor_coin_min:"
	/// does not start with it. No arguments returns every setting.
	/// </summary>
	public static List<GlobalTemplate> Lis(params object[] keys)
	{
	    Dic();
		string pTmpKey = "";
	    foreach (object pkey in keys)
	    {
	        pTmpKey = pTmpKey + pkey.ToString() + ":";
	    }
	    List<GlobalTemplate> lis = new List<GlobalTemplate>();
	    foreach (var item in msData)
	    {
	        if ((item.Key.ToString() + ":").StartsWith(pTmpKey))
	        {
	            lis.Add(item.Value);
	        }
	    }
	    return lis;
	}

    public static Dictionary<string, GlobalTemplate> Dic()
    {
		// Runs the fill only on the first call, and the flag goes up before the first Add.
		// Dictionary.Add throws on a repeated name, so each new setting needs a name that is not
		// already listed.
		if (!msIsInit)
	    {
	        msIsInit = true;
	        GlobalTemplate temp;
			temp = new GlobalTemplate();
	        temp.key = @"investor_coin_min";
	        temp.goobal_num = 150f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"investor_coin_max";
	        temp.goobal_num = 200f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"investor_para1";
	        temp.goobal_num = 1f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"investor_para2";
	        temp.goobal_num = 0.2f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"investor_diamond_min";
	        temp.goobal_num = 30f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"investor_diamond_max";
	        temp.goobal_num = 50f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"publicity_cd";
	        temp.goobal_num = 30f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"drainage_cd";
	        temp.goobal_num = 100f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"investor_time";
	        temp.goobal_num = 600f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"investor_time_max";
	        temp.goobal_num = 3600f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"shop_cd";
	        temp.goobal_num = 86400f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"mythshop_material_weight";
	        temp.goobal_num = 60f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"mythshop_cookbook_weight";
	        temp.goobal_num = 40f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"mythshop_cookbook_addition";
	        temp.goobal_num = 3f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"npc_drop_cd";
	        temp.goobal_num = 8f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"npc_drop_cookbook_weight";
	        temp.goobal_num = 65f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"npc_drop_diamond_weight";
	        temp.goobal_num = 35f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"npc_drop_diamond_max";
	        temp.goobal_num = 10f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"npc_drop_diamond_min";
	        temp.goobal_num = 5f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"initiate_material1";
	        temp.goobal_num = 7f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"initiate_material1_num";
	        temp.goobal_num = 70f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"initiate_material2";
	        temp.goobal_num = 8f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"initiate_material2_num";
	        temp.goobal_num = 50f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"initiate_coin";
	        temp.goobal_num = 3500f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"initiate_diamond";
	        temp.goobal_num = 20f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"impatient_cd";
	        temp.goobal_num = 30f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"lack_food_cd";
	        temp.goobal_num = 5f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"eatingtime";
	        temp.goobal_num = 5f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"trigger_type2_levellimit";
	        temp.goobal_num = 3f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"trigger_type3_levellimit";
	        temp.goobal_num = 6f;
	        msData.Add(temp.key, temp);

	        temp = new GlobalTemplate();
	        temp.key = @"publicity_and_drainage";
	        temp.goobal_num = 30f;
	        msData.Add(temp.key, temp);

		}
		return msData;
    }

    /// <summary>
    /// Returns the setting whose name equals the arguments joined with ":", or null when absent. A
    /// misspelled name gives null, so reading .goobal_num straight off the result throws
    /// NullReferenceException. Calling with no arguments throws, because keys[0] is read first.
    /// </summary>
    public static GlobalTemplate Tem(params object[] keys)
	{
	    Dic();
	    System.Text.StringBuilder pKey = new System.Text.StringBuilder(keys[0].ToString());
	    // Extra arguments are appended with ":". No setting name here contains that separator, so
	    // multi-part calls find nothing.
	    if (keys.Length > 1)
	    {
	        for (int i = 1; i < keys.Length; i++)
	        {
	            pKey.Append(":").Append(keys[i].ToString());
	        }
	    }
	    GlobalTemplate temp;
	    if (msData.TryGetValue(pKey.ToString(), out temp))
	    {
	        return temp;
	    }
	    return null;
	}
}
