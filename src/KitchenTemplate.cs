/*
 * Holds a fixed ten-row kitchen table, keyed "1" to "10", and serves it through three static
 * lookups. Dic fills the shared msData dictionary on its first call and returns that same
 * dictionary every time after. Lis and Tem both call Dic first, so any of the three can be the
 * first call. Tem joins its arguments with ":" to find one exact key, while Lis returns every row
 * whose key begins with the given colon-separated segments.
 */
using System;
using System.Collections.Generic; 
/// <summary>
/// key	waiter_num	waiter_value	kitchen_speed	kitchen_value
/// </summary>
 
public class KitchenTemplate   
{
	public string key ;
	public int waiter_num ;
	public int waiter_value ;
	public float kitchen_speed ;
	/// <summary>
	/// Stored as text, unlike the integer waiter_value, so callers must parse it. Row "10" holds
	/// "0".
	/// </summary>
	public string kitchen_value ;

    protected static Dictionary<string,KitchenTemplate> msData = new Dictionary<string, KitchenTemplate> ();
	/// <summary>
	/// Set before any row is added, so the rows are built at most once per process.
	/// </summary>
	protected static bool msIsInit = false;
    public static List<KitchenTemplate> Lis(params object[] keys) {   //查询中间匹配的key
        Dic ();
        string key = "";
        foreach (var o in keys) {
            // Each argument adds a trailing ":", so Lis(1) searches with the prefix "1:". With no
            // arguments the prefix is empty and every row matches.
            key += o.ToString () + ":";
        }
        var data = new List<KitchenTemplate>();
        foreach (var item in msData) {
            // Appending ":" to the stored key makes the match whole-segment: "10:" does not start
            // with "1:", so Lis(1) returns row "1" but not row "10".
            if ((item.Key.ToString () + ":").StartsWith (key)) {
                data.Add (item.Value);
            }
        }
        return data;
    }
    public static Dictionary<string,KitchenTemplate> Dic(){    //创建字典
        if (!msIsInit) { 
			msIsInit = true; 
			KitchenTemplate item;
			item = new KitchenTemplate ();
			item.key = "1";
			item.waiter_num = 1;
			item.waiter_value = 530;
			// kitchen_speed falls by 0.35 per row, from 5 at row "1" to 1.85 at row "10".
			item.kitchen_speed = 5f;
			item.kitchen_value = "600";
			msData.Add (item.key, item); //主键
			item = new KitchenTemplate ();
			item.key = "2";
			item.waiter_num = 2;
			item.waiter_value = 1500;
			item.kitchen_speed = 4.65f;
			item.kitchen_value = "2000";
			msData.Add (item.key, item); //主键
			item = new KitchenTemplate ();
			item.key = "3";
			item.waiter_num = 3;
			item.waiter_value = 8200;
			item.kitchen_speed = 4.3f;
			item.kitchen_value = "5400";
			msData.Add (item.key, item); //主键
			item = new KitchenTemplate ();
			item.key = "4";
			item.waiter_num = 4;
			item.waiter_value = 17000;
			item.kitchen_speed = 3.95f;
			item.kitchen_value = "9700";
			msData.Add (item.key, item); //主键
			item = new KitchenTemplate ();
			item.key = "5";
			item.waiter_num = 5;
			item.waiter_value = 29000;
			item.kitchen_speed = 3.6f;
			item.kitchen_value = "15000";
			msData.Add (item.key, item); //主键
			item = new KitchenTemplate ();
			item.key = "6";
			item.waiter_num = 6;
			item.waiter_value = 46000;
			item.kitchen_speed = 3.25f;
			item.kitchen_value = "22000";
			msData.Add (item.key, item); //主键
			item = new KitchenTemplate ();
			item.key = "7";
			item.waiter_num = 7;
			item.waiter_value = 68000;
			item.kitchen_speed = 2.9f;
			item.kitchen_value = "30000";
			msData.Add (item.key, item); //主键
			item = new KitchenTemplate ();
			item.key = "8";
			item.waiter_num = 8;
			item.waiter_value = 0;
			item.kitchen_speed = 2.55f;
			item.kitchen_value = "39000";
			msData.Add (item.key, item); //主键
			item = new KitchenTemplate ();
			item.key = "9";
			item.waiter_num = 0;
			item.waiter_value = 0;
			item.kitchen_speed = 2.2f;
			item.kitchen_value = "49000";
			msData.Add (item.key, item); //主键
			item = new KitchenTemplate ();
			item.key = "10";
			item.waiter_num = 0;
			item.waiter_value = 0;
			item.kitchen_speed = 1.85f;
			item.kitchen_value = "0";
			msData.Add (item.key, item); //主键
 		}
		return msData;
    }
    public static KitchenTemplate Tem (params object[] keys) {  //根据key查询对应项
        Dic ();
        // keys[0] is read unconditionally, so Tem() with no arguments throws
        // IndexOutOfRangeException. Tem(2) and Tem("2") both build "2".
        var sb = new System.Text.StringBuilder (keys [0].ToString ());
        if (keys.Length > 1)
            for (int i = 1; i < keys.Length; i++) {
                sb.Append (":").Append (keys [i].ToString ());
            }
        KitchenTemplate data;
        if (msData.TryGetValue (sb.ToString (), out data))
            return data;

        // A key that is not in the table, such as Tem(11), gives null rather than an exception.
        return null;
    }
}
