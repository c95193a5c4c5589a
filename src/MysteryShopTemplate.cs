/*
 * Holds a fixed twelve-row shop table, keyed "1" to "12", in the shared msData dictionary, which
 * Dic fills on its first call. Each row carries seven itemNum counts, a currency_type and a float
 * value. Lis and Tem call Dic before reading, so either can run first. Tem needs an exact key
 * built by joining its arguments with ":". Lis collects all rows whose key begins with the joined
 * segments, and with no arguments it collects them all.
 */
using System;
using System.Collections.Generic; 

/// <summary>
/// key	itemNum_4	itemNum_5	itemNum_6	itemNum_7	itemNum_8	itemNum_9	itemNum_10	currency_type	value
/// </summary>
 
public class MysteryShopTemplate   
{
	public string key ;
	/// <summary>
	/// In rows "1" to "4", itemNum_4 through itemNum_6 are 0. itemNum_10 stays 0 until row "9".
	/// </summary>
	public int itemNum_4 ;
	public int itemNum_5 ;
	public int itemNum_6 ;
	public int itemNum_7 ;
	public int itemNum_8 ;
	public int itemNum_9 ;
	public int itemNum_10 ;
	/// <summary>
	/// Held as text rather than a number. Every row sets it to "3".
	/// </summary>
	public string currency_type ;
	/// <summary>
	/// Rises from 25 at row "1" to 50, and stays at 50 from row "9" through row "12".
	/// </summary>
	public float value ;

    /// <summary>
    /// Static, so Dic hands every caller this same dictionary instance. Entries added or removed
    /// through it are seen by Lis and Tem as well.
    /// </summary>
    protected static Dictionary<string,MysteryShopTemplate> msData = new Dictionary<string, MysteryShopTemplate> ();
	/// <summary>
	/// Guards the one-time fill in Dic. It is never reset, so the table cannot be rebuilt.
	/// </summary>
	protected static bool msIsInit = false;
    public static List<MysteryShopTemplate> Lis(params object[] keys) {   //查询中间匹配的key
        Dic ();
        string key = "";
        foreach (var o in keys) {
            // Each segment is followed by ":". For example, Lis(1) builds "1:", and a null
            // argument throws NullReferenceException from ToString.
            key += o.ToString () + ":";
        }
        var data = new List<MysteryShopTemplate>();
        foreach (var item in msData) {
            // With the prefix "1:", the keys "10:", "11:" and "12:" fail the test, so only row "1"
            // is returned. A plain StartsWith("1") would have returned four rows.
            if ((item.Key.ToString () + ":").StartsWith (key)) {
                data.Add (item.Value);
            }
        }
        return data;
    }
    /// <summary>
    /// Rows are added with Dictionary.Add, which throws ArgumentException on a repeated key, so
    /// every key written below must be unique.
    /// </summary>
    public static Dictionary<string,MysteryShopTemplate> Dic(){    //创建字典
        if (!msIsInit) { 
			msIsInit = true; 
			MysteryShopTemplate item;
			item = new MysteryShopTemplate ();
			item.key = "1";
			item.itemNum_4 = 0;
			item.itemNum_5 = 0;
			item.itemNum_6 = 0;
			item.itemNum_7 = 29;
			item.itemNum_8 = 3;
			item.itemNum_9 = 0;
			item.itemNum_10 = 0;
			item.currency_type = "3";
			item.value = 25f;
			msData.Add (item.key, item); //主键
			item = new MysteryShopTemplate ();
			item.key = "2";
			item.itemNum_4 = 0;
			item.itemNum_5 = 0;
			item.itemNum_6 = 0;
			item.itemNum_7 = 59;
			item.itemNum_8 = 7;
			item.itemNum_9 = 0;
			item.itemNum_10 = 0;
			item.currency_type = "3";
			item.value = 30f;
			msData.Add (item.key, item); //主键
			item = new MysteryShopTemplate ();
			item.key = "3";
			item.itemNum_4 = 0;
			item.itemNum_5 = 0;
			item.itemNum_6 = 0;
			item.itemNum_7 = 89;
			item.itemNum_8 = 11;
			item.itemNum_9 = 0;
			item.itemNum_10 = 0;
			item.currency_type = "3";
			item.value = 35f;
			msData.Add (item.key, item); //主键
			item = new MysteryShopTemplate ();
			item.key = "4";
			item.itemNum_4 = 0;
			item.itemNum_5 = 0;
			item.itemNum_6 = 0;
			item.itemNum_7 = 148;
			item.itemNum_8 = 12;
			item.itemNum_9 = 10;
			item.itemNum_10 = 0;
			item.currency_type = "3";
			item.value = 35f;
			msData.Add (item.key, item); //主键
			item = new MysteryShopTemplate ();
			item.key = "5";
			item.itemNum_4 = 108;
			item.itemNum_5 = 29;
			item.itemNum_6 = 59;
			item.itemNum_7 = 190;
			item.itemNum_8 = 23;
			item.itemNum_9 = 19;
			item.itemNum_10 = 0;
			item.currency_type = "3";
			item.value = 40f;
			msData.Add (item.key, item); //主键
			item = new MysteryShopTemplate ();
			item.key = "6";
			item.itemNum_4 = 123;
			item.itemNum_5 = 33;
			item.itemNum_6 = 67;
			item.itemNum_7 = 217;
			item.itemNum_8 = 27;
			item.itemNum_9 = 22;
			item.itemNum_10 = 0;
			item.currency_type = "3";
			item.value = 40f;
			msData.Add (item.key, item); //主键
			item = new MysteryShopTemplate ();
			item.key = "7";
			item.itemNum_4 = 235;
			item.itemNum_5 = 42;
			item.itemNum_6 = 180;
			item.itemNum_7 = 245;
			item.itemNum_8 = 54;
			item.itemNum_9 = 48;
			item.itemNum_10 = 0;
			item.currency_type = "3";
			item.value = 45f;
			msData.Add (item.key, item); //主键
			item = new MysteryShopTemplate ();
			item.key = "8";
			item.itemNum_4 = 287;
			item.itemNum_5 = 52;
			item.itemNum_6 = 220;
			item.itemNum_7 = 300;
			item.itemNum_8 = 66;
			item.itemNum_9 = 59;
			item.itemNum_10 = 0;
			item.currency_type = "3";
			item.value = 45f;
			msData.Add (item.key, item); //主键
			item = new MysteryShopTemplate ();
			item.key = "9";
			item.itemNum_4 = 441;
			item.itemNum_5 = 163;
			item.itemNum_6 = 253;
			item.itemNum_7 = 318;
			item.itemNum_8 = 240;
			item.itemNum_9 = 48;
			item.itemNum_10 = 73;
			item.currency_type = "3";
			item.value = 50f;
			msData.Add (item.key, item); //主键
			item = new MysteryShopTemplate ();
			item.key = "10";
			item.itemNum_4 = 514;
			item.itemNum_5 = 190;
			item.itemNum_6 = 296;
			item.itemNum_7 = 371;
			item.itemNum_8 = 281;
			item.itemNum_9 = 56;
			item.itemNum_10 = 86;
			item.currency_type = "3";
			item.value = 50f;
			msData.Add (item.key, item); //主键
			item = new MysteryShopTemplate ();
			item.key = "11";
			item.itemNum_4 = 561;
			item.itemNum_5 = 191;
			item.itemNum_6 = 324;
			item.itemNum_7 = 392;
			item.itemNum_8 = 301;
			item.itemNum_9 = 69;
			item.itemNum_10 = 86;
			item.currency_type = "3";
			item.value = 50f;
			msData.Add (item.key, item); //主键
			item = new MysteryShopTemplate ();
			item.key = "12";
			item.itemNum_4 = 989;
			item.itemNum_5 = 188;
			item.itemNum_6 = 320;
			item.itemNum_7 = 388;
			item.itemNum_8 = 337;
			item.itemNum_9 = 68;
			item.itemNum_10 = 85;
			item.currency_type = "3";
			item.value = 50f;
			msData.Add (item.key, item); //主键
 		}
		return msData;
    }
    public static MysteryShopTemplate Tem (params object[] keys) {  //根据key查询对应项
        Dic ();
        // Arguments are joined without a trailing ":". Tem(12) looks up "12", while Tem(1, 2)
        // looks up "1:2", which no row has, so it returns null.
        var sb = new System.Text.StringBuilder (keys [0].ToString ());
        if (keys.Length > 1)
            for (int i = 1; i < keys.Length; i++) {
                sb.Append (":").Append (keys [i].ToString ());
            }
        MysteryShopTemplate data;
        if (msData.TryGetValue (sb.ToString (), out data))
            return data;

        return null;
    }
}
