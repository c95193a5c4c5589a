/// <summary>
/// Holds a fixed table of message texts keyed by name, with one string field per language. Dic
/// builds the shared static dictionary on first use, and Lis and Tem both call it before reading,
/// so they never see an unfilled table. Tem looks up one exact key, built by joining its arguments
/// with ":", and returns null when that key is absent. Lis collects the entries whose key plus ":"
/// starts with the joined arguments plus ":". Only the Chinese and English fields carry text; every
/// other language is set to an empty string.
/// </summary>
public class StringsTemplate
{
    public string key;
    public string text_zh;
    public string text_en;
    public string text_jp;
    public string text_kr;
    public string text_fr;
    public string text_de;
    public string text_ru;
    public string text_es;
    public string text_pt;
    public string text_ar;
    public string text_cht;
    public static System.Collections.Generic.List<StringsTemplate> Lis(params object[] keys)
    {
        Dic();
        string str = "";
        foreach (object o in keys)
        {
            // For Lis("nextday") the prefix becomes "nextday:". The key "nextday:" matches it,
            // while "thirdday:" does not.
            str += o.ToString() + ":";
        }

        System.Collections.Generic.List<StringsTemplate> lis = new System.Collections.Generic.List<StringsTemplate>();
        foreach (System.Collections.Generic.KeyValuePair<string, StringsTemplate> pair in msData)
        {
            if ((pair.Key.ToString() + ":").StartsWith(str))
            {
                lis.Add(pair.Value);
            }
        }
        return lis;
    }
    protected static System.Collections.Generic.Dictionary<string, StringsTemplate> msData = new System.Collections.Generic.Dictionary<string, StringsTemplate>();
    protected static bool msIsInit = false;
    public static System.Collections.Generic.Dictionary<string, StringsTemplate> Dic()
    {
        if (!msIsInit)
        {
            // The flag is set first and never cleared, so the rows below are added exactly once. A
            // second Add with a key already present would throw.
            msIsInit = true;
            StringsTemplate template = new StringsTemplate();
            template.key = "nextday";
            // This holds three variants joined by "|||". The second and third variants match the
            // single texts of the "thirdday" and "fourthday" rows.
            template.text_zh = "新的一天，新的挑战！😄你还在等待什么？😄 |||朋友😄，来游戏中获得乐趣吧！😄|||繁忙的一天结束了😄，来游戏放松一下吧！😄";
            template.text_en = "A brand new day with brand new challenges!😄 What are you waiting for?😄|||Hey mate!😄 Come have some fun now!😄|||What a busy day!😄 Come on play and relax now!😄";
            template.text_jp = "";
            template.text_kr = "";
            template.text_fr = "";
            template.text_de = "";
            template.text_ru = "";
            template.text_es = "";
            template.text_pt = "";
            template.text_ar = "";
            template.text_cht = "";
            msData.Add(template.key, template);

            template = new StringsTemplate();
            template.key = "thirdday";
            template.text_zh = "朋友😄，来游戏中获得乐趣吧！😄";
            template.text_en = "Hey mate!😄 Come have some fun now!😄";
            template.text_jp = "";
            template.text_kr = "";
            template.text_fr = "";
            template.text_de = "";
            template.text_ru = "";
            template.text_es = "";
            template.text_pt = "";
            template.text_ar = "";
            template.text_cht = "";
            msData.Add(template.key, template);

            template = new StringsTemplate();
            template.key = "fourthday";
            template.text_zh = "繁忙的一天结束了😄，来游戏放松一下吧！😄";
            template.text_en = "What a busy day!😄 Come on play and relax now!😄";
            template.text_jp = "";
            template.text_kr = "";
            template.text_fr = "";
            template.text_de = "";
            template.text_ru = "";
            template.text_es = "";
            template.text_pt = "";
            template.text_ar = "";
            template.text_cht = "";
            msData.Add(template.key, template);
        }
        return msData;
    }
    public static StringsTemplate Tem(params object[] keys)
    {
        Dic();
        // A call with no arguments throws here, because keys[0] does not exist.
        System.Text.StringBuilder builder = new System.Text.StringBuilder(keys[0].ToString());
        if (keys.Length > 1)
        {
            for (int i = 1; i < keys.Length; i++)
            {
                builder.Append(":").Append(keys[i].ToString());
            }
        }
        StringsTemplate dic;
        if (msData.TryGetValue(builder.ToString(), out dic))
        {
            return dic;
        }
        return null;
    }

}
