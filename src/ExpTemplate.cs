/*
 * Holds a fixed, hard-coded table of thirty rows keyed "1" to "30", each carrying an exp amount, a
 * dropID string and an investor_para multiplier, and answers lookups over it. Dic fills the shared
 * static dictionary on its first call and returns it. Lis and Tem both call Dic first, so callers
 * can use either one without a setup step. Tem joins its arguments with ":" and does an exact key
 * lookup, while Lis returns every row whose key begins with the joined prefix. Rows stay for the
 * lifetime of the process and are shared by all callers.
 */
using System;  
using System.Collections.Generic;
  
public class ExpTemplate
{
    /// <summary>
    /// Single store for every row, keyed by the row's own key string. Dic returns this same
    /// instance rather than a copy, so a caller that adds or removes entries changes what Lis and
    /// Tem see afterwards.
    /// </summary>
    protected static Dictionary<string, ExpTemplate> msData = new Dictionary<string, ExpTemplate>();
    /// <summary>
    /// Set to true at the start of the fill in Dic, before any row is added, so the table is built
    /// at most once per process no matter how many lookups run.
    /// </summary>
    protected static bool msIsInit = false;

    public string key;
    /// <summary>
    /// Amount read for the row's key. Across keys "1" to "29" the values rise strictly, from 31 to
    /// 84351, and key "30" holds 0.
    /// </summary>
    public int exp;
    /// <summary>
    /// Kept as a string id, not a number. Consecutive keys share the same value in runs; for
    /// example, keys "1" to "4" all hold "1001".
    /// </summary>
    public string dropID;
    /// <summary>
    /// Float multiplier that never falls from one key to the next, going from 1 at key "1" to 8.2
    /// at key "30".
    /// </summary>
    public float investor_para;
  
	/// <summary>
	/// Returns the rows whose key starts with the given parts joined by ":". Each part gets a
	/// trailing ":", so Lis(1) builds the prefix "1:". With no arguments the prefix is empty and
	/// every row comes back. A null argument throws when ToString is called on it. The list order
	/// follows the dictionary's enumeration, not numeric key order.
	/// </summary>
	public static List<ExpTemplate> Lis(params object[] keys)
	{
	    Dic();
		string pTmpKey = "";
	    foreach (object pkey in keys)
	    {
	        pTmpKey = pTmpKey + pkey.ToString() + ":";
	    }
	    List<ExpTemplate> lis = new List<ExpTemplate>();
	    foreach (var item in msData)
	    {
	        // A ":" is appended to the stored key before comparing so that partial numbers don't
	        // match. For the prefix "1:", key "1" gives "1:" and is kept, while key "10" gives
	        // "10:" and is skipped. Without the appended separator, key "1" would never match,
	        // because "1" does not start with "1:".
	        if ((item.Key.ToString() + ":").StartsWith(pTmpKey))
	        {
	            lis.Add(item.Value);
	        }
	    }
	    return lis;
	}

    /// <summary>
    /// Lazily builds the table and returns the live dictionary. Each row is created, filled and
    /// added under its key. Dictionary.Add throws on a repeated key, so every key in the list below
    /// must stay unique.
    /// </summary>
    public static Dictionary<string, ExpTemplate> Dic()
    {
		if (!msIsInit)
	    {
	        msIsInit = true;
	        ExpTemplate temp;
			temp = new ExpTemplate();
	        temp.key = @"1";
	        temp.exp = 31;
	        temp.dropID = @"1001";
	        temp.investor_para = 1f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"2";
	        temp.exp = 80;
	        temp.dropID = @"1001";
	        temp.investor_para = 1f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"3";
	        temp.exp = 134;
	        temp.dropID = @"1001";
	        temp.investor_para = 1.5f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"4";
	        temp.exp = 206;
	        temp.dropID = @"1001";
	        temp.investor_para = 1.5f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"5";
	        temp.exp = 302;
	        temp.dropID = @"1005";
	        temp.investor_para = 2f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"6";
	        temp.exp = 407;
	        temp.dropID = @"1005";
	        temp.investor_para = 2f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"7";
	        temp.exp = 520;
	        temp.dropID = @"1005";
	        temp.investor_para = 2f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"8";
	        temp.exp = 656;
	        temp.dropID = @"1005";
	        temp.investor_para = 2.5f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"9";
	        temp.exp = 1038;
	        temp.dropID = @"1005";
	        temp.investor_para = 2.7f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"10";
	        temp.exp = 1535;
	        temp.dropID = @"1010";
	        temp.investor_para = 2.9f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"11";
	        temp.exp = 2425;
	        temp.dropID = @"1010";
	        temp.investor_para = 3.1f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"12";
	        temp.exp = 3672;
	        temp.dropID = @"1010";
	        temp.investor_para = 3.3f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"13";
	        temp.exp = 4515;
	        temp.dropID = @"1010";
	        temp.investor_para = 3.5f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"14";
	        temp.exp = 6592;
	        temp.dropID = @"1010";
	        temp.investor_para = 3.7f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"15";
	        temp.exp = 9297;
	        temp.dropID = @"1015";
	        temp.investor_para = 3.9f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"16";
	        temp.exp = 11689;
	        temp.dropID = @"1015";
	        temp.investor_para = 4.1f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"17";
	        temp.exp = 14275;
	        temp.dropID = @"1015";
	        temp.investor_para = 4.3f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"18";
	        temp.exp = 16272;
	        temp.dropID = @"1018";
	        temp.investor_para = 4.6f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"19";
	        temp.exp = 22682;
	        temp.dropID = @"1018";
	        temp.investor_para = 4.9f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"20";
	        temp.exp = 28553;
	        temp.dropID = @"1020";
	        temp.investor_para = 5.2f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"21";
	        temp.exp = 32434;
	        temp.dropID = @"1020";
	        temp.investor_para = 5.5f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"22";
	        temp.exp = 38177;
	        temp.dropID = @"1020";
	        temp.investor_para = 5.8f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"23";
	        temp.exp = 41569;
	        temp.dropID = @"1023";
	        temp.investor_para = 6.1f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"24";
	        temp.exp = 49205;
	        temp.dropID = @"1023";
	        temp.investor_para = 6.4f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"25";
	        temp.exp = 60823;
	        temp.dropID = @"1025";
	        temp.investor_para = 6.7f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"26";
	        temp.exp = 65592;
	        temp.dropID = @"1025";
	        temp.investor_para = 7f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"27";
	        temp.exp = 73480;
	        temp.dropID = @"1025";
	        temp.investor_para = 7.3f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"28";
	        temp.exp = 78822;
	        temp.dropID = @"1028";
	        temp.investor_para = 7.6f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"29";
	        temp.exp = 84351;
	        temp.dropID = @"1028";
	        temp.investor_para = 7.9f;
	        msData.Add(temp.key, temp);

	        temp = new ExpTemplate();
	        temp.key = @"30";
	        // The last row stores 0 here, unlike the rising values before it, so code reading exp
	        // for key "30" gets zero.
	        temp.exp = 0;
	        temp.dropID = @"1028";
	        temp.investor_para = 8.2f;
	        msData.Add(temp.key, temp);

		}
		return msData;
    }

    /// <summary>
    /// Exact lookup: the arguments are joined with ":" and no trailing separator. So Tem(5) looks
    /// up "5", and Tem(1, 2) looks up "1:2", which no row here has. Returns null when nothing
    /// matches.
    /// </summary>
    public static ExpTemplate Tem(params object[] keys)
	{
	    Dic();
	    // keys[0] is read unconditionally, so calling Tem with no arguments throws
	    // IndexOutOfRangeException instead of returning null.
	    System.Text.StringBuilder pKey = new System.Text.StringBuilder(keys[0].ToString());
	    if (keys.Length > 1)
	    {
	        for (int i = 1; i < keys.Length; i++)
	        {
	            pKey.Append(":").Append(keys[i].ToString());
	        }
	    }
	    ExpTemplate temp;
	    if (msData.TryGetValue(pKey.ToString(), out temp))
	    {
	        return temp;
	    }
	    return null;
	}
}
