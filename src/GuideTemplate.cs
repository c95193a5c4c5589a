using System;  
using System.Collections.Generic;
  
/// <summary>
/// Newcomer guide table keyed by the guide number as a string. triggerType is the value sent on
/// the guide event (ConstValue.NOTIFY_GUIDE: 1 to 5); guide_text is the StringTemplate key of
/// the line the guide panel shows.
/// </summary>
public class GuideTemplate
{
    protected static Dictionary<string, GuideTemplate> msData = new Dictionary<string, GuideTemplate>();
    protected static bool msIsInit = false;

    public string key;
    public int triggerType;
    public int guide_text;
  
	/// <summary>
	/// Returns every row whose key, with a trailing colon, starts with the given keys joined by
	/// colons. With no arguments it returns every row.
	/// </summary>
	public static List<GuideTemplate> Lis(params object[] keys)
	{
	    Dic();
		string pTmpKey = "";
	    foreach (object pkey in keys)
	    {
	        pTmpKey = pTmpKey + pkey.ToString() + ":";
	    }
	    List<GuideTemplate> lis = new List<GuideTemplate>();
	    foreach (var item in msData)
	    {
	        if ((item.Key.ToString() + ":").StartsWith(pTmpKey))
	        {
	            lis.Add(item.Value);
	        }
	    }
	    return lis;
	}

    /// <summary>
    /// Fills the table on the first call and returns the live dictionary after that.
    /// </summary>
    public static Dictionary<string, GuideTemplate> Dic()
    {
		if (!msIsInit)
	    {
	        msIsInit = true;
	        GuideTemplate temp;
	        // Step 1, after loading: strike the gong to open the tavern.
	        temp = new GuideTemplate();
	        temp.key = @"1";
	        temp.triggerType = 1;
	        temp.guide_text = 7005;
	        msData.Add(temp.key, temp);

	        // Step 2, the farm opens: fetch ingredients from the post station.
	        temp = new GuideTemplate();
	        temp.key = @"2";
	        temp.triggerType = 2;
	        temp.guide_text = 7016;
	        msData.Add(temp.key, temp);

	        // Step 3, a hotel room has been unlocked.
	        temp = new GuideTemplate();
	        temp.key = @"3";
	        temp.triggerType = 3;
	        temp.guide_text = 7013;
	        msData.Add(temp.key, temp);

	        // Step 4, the first guest goes to the counter to check in.
	        temp = new GuideTemplate();
	        temp.key = @"4";
	        temp.triggerType = 4;
	        temp.guide_text = 7014;
	        msData.Add(temp.key, temp);

	        // Step 5, the first hotel guest brings a recipe fragment.
	        temp = new GuideTemplate();
	        temp.key = @"5";
	        temp.triggerType = 5;
	        temp.guide_text = 7018;
	        msData.Add(temp.key, temp);

		}
		return msData;
    }

    /// <summary>
    /// Joins the keys with colons to match Lis, so Tem(1) looks up "1". It returns null when there
    /// is no row for that key.
    /// </summary>
    public static GuideTemplate Tem(params object[] keys)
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
	    GuideTemplate temp;
	    if (msData.TryGetValue(pKey.ToString(), out temp))
	    {
	        return temp;
	    }
	    return null;
	}
}
