/*
 * Holds four fixed room rows, keyed "1" to "4", in a static dictionary that Dic fills once and
 * then returns. Tem finds one row by the ":"-joined arguments or gives null. Lis returns the rows
 * whose key begins with the given segments.
 */
using System;
using System.Collections.Generic; 
/// <summary>
/// key	room	lock_level	roomName	hotel_getMoney
/// </summary>
 
public class RoomTemplate   
{
	public string key ;
	public string room ;
	/// <summary>
	/// Not ordered by key: rows 1 to 4 hold 0, 12, 6 and 19.
	/// </summary>
	public int lock_level ;
	public string roomName ;
	/// <summary>
	/// 0 for both seat rows, and 5 and 7.5 for the two room rows.
	/// </summary>
	public float hotel_getMoney ;

    protected static Dictionary<string,RoomTemplate> msData = new Dictionary<string, RoomTemplate> ();
	protected static bool msIsInit = false;
    public static List<RoomTemplate> Lis(params object[] keys) {   //查询中间匹配的key
        Dic ();
        string key = "";
        foreach (var o in keys) {
            key += o.ToString () + ":";
        }
        var data = new List<RoomTemplate>();
        foreach (var item in msData) {
            // Lis(4) builds "4:" and matches only "4:". Lis() matches all four rows.
            if ((item.Key.ToString () + ":").StartsWith (key)) {
                data.Add (item.Value);
            }
        }
        return data;
    }
    public static Dictionary<string,RoomTemplate> Dic(){    //创建字典
        if (!msIsInit) { 
			msIsInit = true; 
			RoomTemplate item;
			item = new RoomTemplate ();
			item.key = "1";
			item.room = "Common_Seat";
			item.lock_level = 0;
			item.roomName = "1009";
			item.hotel_getMoney = 0f;
			msData.Add (item.key, item); //主键
			item = new RoomTemplate ();
			item.key = "2";
			item.room = "Elegant_Seat";
			item.lock_level = 12;
			item.roomName = "1010";
			item.hotel_getMoney = 0f;
			msData.Add (item.key, item); //主键
			item = new RoomTemplate ();
			item.key = "3";
			item.room = "Common_Room";
			item.lock_level = 6;
			item.roomName = "1011";
			item.hotel_getMoney = 5f;
			msData.Add (item.key, item); //主键
			item = new RoomTemplate ();
			item.key = "4";
			item.room = "Elegant_Room";
			item.lock_level = 19;
			item.roomName = "1012";
			item.hotel_getMoney = 7.5f;
			msData.Add (item.key, item); //主键
 		}
		return msData;
    }
    public static RoomTemplate Tem (params object[] keys) {  //根据key查询对应项
        Dic ();
        // Tem(3) and Tem("3") both look up "3". Tem() throws on keys[0].
        var sb = new System.Text.StringBuilder (keys [0].ToString ());
        if (keys.Length > 1)
            for (int i = 1; i < keys.Length; i++) {
                sb.Append (":").Append (keys [i].ToString ());
            }
        RoomTemplate data;
        if (msData.TryGetValue (sb.ToString (), out data))
            return data;

        return null;
    }
}
