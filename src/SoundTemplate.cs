/*
 * Holds eleven fixed sound rows whose keys take the two-segment form "Category:name", such as
 * "Common:sound_gong", in a static dictionary that Dic fills on first use. Tem joins its arguments
 * with ":", so a key can be passed whole or split into its category and name. Lis matches whole
 * leading segments, so passing a category returns every row under it. Each row also carries mutex
 * fields, a gap time, a delay, a loop flag and a volume.
 */
using System;
using System.Collections.Generic; 

/// <summary>
/// key	MutexSoundID	MutexAndStopSoundID	MutexGapTime	Name	Delay	IsLoop	Volume
/// </summary>
 
public class SoundTemplate   
{
	public string key ;
	/// <summary>
	/// In every row, both mutex fields are empty strings and MutexGapTime is 0.
	/// </summary>
	public string MutexSoundID ;
	public string MutexAndStopSoundID ;
	public float MutexGapTime ;
	public string Name ;
	public float Delay ;
	/// <summary>
	/// Only "BGM:music_game" sets this to true. Every "Common" row is false, and all rows use Delay
	/// 0 and Volume 1.
	/// </summary>
	public bool IsLoop ;
	public float Volume ;

    protected static Dictionary<string,SoundTemplate> msData = new Dictionary<string, SoundTemplate> ();
	protected static bool msIsInit = false;
    public static List<SoundTemplate> Lis(params object[] keys) {   //查询中间匹配的key
        Dic ();
        string key = "";
        foreach (var o in keys) {
            // Lis("Common") builds "Common:". Lis("Common:sound_button") builds
            // "Common:sound_button:", which no stored key plus ":" starts with, so that call
            // returns nothing.
            key += o.ToString () + ":";
        }
        var data = new List<SoundTemplate>();
        foreach (var item in msData) {
            // A stored key such as "Common:sound_food" becomes "Common:sound_food:" before the
            // test. Lis("Common") therefore returns the ten Common rows and leaves out
            // "BGM:music_game".
            if ((item.Key.ToString () + ":").StartsWith (key)) {
                data.Add (item.Value);
            }
        }
        return data;
    }
    public static Dictionary<string,SoundTemplate> Dic(){    //创建字典
        if (!msIsInit) { 
			msIsInit = true; 
			SoundTemplate item;
			item = new SoundTemplate ();
			// Name need not match the key's second segment: this row's key ends in "music_game",
			// but its Name is "bg".
			item.key = "BGM:music_game";
			item.MutexSoundID = "";
			item.MutexAndStopSoundID = "";
			item.MutexGapTime = 0f;
			item.Name = "bg";
			item.Delay = 0f;
			item.IsLoop = true;
			item.Volume = 1f;
			msData.Add (item.key, item); //主键
			item = new SoundTemplate ();
			item.key = "Common:sound_golden";
			item.MutexSoundID = "";
			item.MutexAndStopSoundID = "";
			item.MutexGapTime = 0f;
			item.Name = "sound_golden";
			item.Delay = 0f;
			item.IsLoop = false;
			item.Volume = 1f;
			msData.Add (item.key, item); //主键
			item = new SoundTemplate ();
			item.key = "Common:sound_diamonds";
			item.MutexSoundID = "";
			item.MutexAndStopSoundID = "";
			item.MutexGapTime = 0f;
			item.Name = "sound_diamonds";
			item.Delay = 0f;
			item.IsLoop = false;
			item.Volume = 1f;
			msData.Add (item.key, item); //主键
			item = new SoundTemplate ();
			item.key = "Common:sound_food";
			item.MutexSoundID = "";
			item.MutexAndStopSoundID = "";
			item.MutexGapTime = 0f;
			item.Name = "sound_food";
			item.Delay = 0f;
			item.IsLoop = false;
			item.Volume = 1f;
			msData.Add (item.key, item); //主键
			item = new SoundTemplate ();
			item.key = "Common:sound_button1";
			item.MutexSoundID = "";
			item.MutexAndStopSoundID = "";
			item.MutexGapTime = 0f;
			item.Name = "sound_button1";
			item.Delay = 0f;
			item.IsLoop = false;
			item.Volume = 1f;
			msData.Add (item.key, item); //主键
			item = new SoundTemplate ();
			item.key = "Common:sound_button2";
			item.MutexSoundID = "";
			item.MutexAndStopSoundID = "";
			item.MutexGapTime = 0f;
			item.Name = "sound_button2";
			item.Delay = 0f;
			item.IsLoop = false;
			item.Volume = 1f;
			msData.Add (item.key, item); //主键
			item = new SoundTemplate ();
			item.key = "Common:sound_button3";
			item.MutexSoundID = "";
			item.MutexAndStopSoundID = "";
			item.MutexGapTime = 0f;
			item.Name = "sound_button3";
			item.Delay = 0f;
			item.IsLoop = false;
			item.Volume = 1f;
			msData.Add (item.key, item); //主键
			item = new SoundTemplate ();
			item.key = "Common:sound_up";
			item.MutexSoundID = "";
			item.MutexAndStopSoundID = "";
			item.MutexGapTime = 0f;
			item.Name = "sound_up";
			item.Delay = 0f;
			item.IsLoop = false;
			item.Volume = 1f;
			msData.Add (item.key, item); //主键
			item = new SoundTemplate ();
			item.key = "Common:sound_level";
			item.MutexSoundID = "";
			item.MutexAndStopSoundID = "";
			item.MutexGapTime = 0f;
			item.Name = "sound_level";
			item.Delay = 0f;
			item.IsLoop = false;
			item.Volume = 1f;
			msData.Add (item.key, item); //主键
			item = new SoundTemplate ();
			item.key = "Common:sound_gong";
			item.MutexSoundID = "";
			item.MutexAndStopSoundID = "";
			item.MutexGapTime = 0f;
			item.Name = "sound_gong";
			item.Delay = 0f;
			item.IsLoop = false;
			item.Volume = 1f;
			msData.Add (item.key, item); //主键
			item = new SoundTemplate ();
			item.key = "Common:sound_cookbook";
			item.MutexSoundID = "";
			item.MutexAndStopSoundID = "";
			item.MutexGapTime = 0f;
			item.Name = "sound_cookbook";
			item.Delay = 0f;
			item.IsLoop = false;
			item.Volume = 1f;
			msData.Add (item.key, item); //主键
 		}
		return msData;
    }
    public static SoundTemplate Tem (params object[] keys) {  //根据key查询对应项
        Dic ();
        // Tem("Common", "sound_gong") and Tem("Common:sound_gong") both build "Common:sound_gong",
        // because one argument is used as it stands.
        var sb = new System.Text.StringBuilder (keys [0].ToString ());
        if (keys.Length > 1)
            for (int i = 1; i < keys.Length; i++) {
                sb.Append (":").Append (keys [i].ToString ());
            }
        SoundTemplate data;
        if (msData.TryGetValue (sb.ToString (), out data))
            return data;

        // Unknown keys, including a bare category such as Tem("Common"), give null.
        return null;
    }
}
