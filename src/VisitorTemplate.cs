/// <summary>
/// Holds a fixed table of numeric rows keyed by a number written as a string, each with a count, a
/// rate and a second count. Dic fills the shared static dictionary the first time any member needs
/// it and returns that same instance afterward; Lis and Tem call it before reading. Tem turns its
/// arguments into one ":"-joined key for an exact lookup, so Tem(3) and Tem("3") find the same row,
/// and a miss returns null. Lis returns every row whose key plus ":" begins with the joined
/// arguments plus ":".
/// </summary>
public class VisitorTemplate
{
    public string key;
    public int carrier_num;
    public float visitor_rate;
    public int drainage_num;
    /// <summary>
    /// The trailing ":" keeps numeric keys apart: Lis(1) builds "1:", which matches "1:" but not
    /// "10:" or "11:". With no arguments every row is returned.
    /// </summary>
    public static System.Collections.Generic.List<VisitorTemplate> Lis(params object[] keys)
    {
        Dic();
        string str = "";
        foreach (object o in keys)
        {
            str += o.ToString() + ":";
        }

        System.Collections.Generic.List<VisitorTemplate> lis = new System.Collections.Generic.List<VisitorTemplate>();
        foreach (System.Collections.Generic.KeyValuePair<string, VisitorTemplate> pair in msData)
        {
            if ((pair.Key.ToString() + ":").StartsWith(str))
            {
                lis.Add(pair.Value);
            }
        }
        return lis;
    }
    protected static System.Collections.Generic.Dictionary<string, VisitorTemplate> msData = new System.Collections.Generic.Dictionary<string, VisitorTemplate>();
    protected static bool msIsInit = false;
    public static System.Collections.Generic.Dictionary<string, VisitorTemplate> Dic()
    {
        if (!msIsInit)
        {
            // The flag is set before the inserts, so this block runs once. Keys must stay unique,
            // because Add throws on a duplicate.
            msIsInit = true;
            // Across the rows below, carrier_num and visitor_rate rise with each key, from 1 and
            // 0.18 at key "1" to 32 and 0.75 at key "11". Meanwhile drainage_num steps from 20 to
            // 25 to 30 and stays there.
            VisitorTemplate template = new VisitorTemplate();
            template.key = "1";
            template.carrier_num = 1;
            template.visitor_rate = 0.18f;
            template.drainage_num = 20;
            msData.Add(template.key, template);

            template = new VisitorTemplate();
            template.key = "2";
            template.carrier_num = 5;
            template.visitor_rate = 0.23f;
            template.drainage_num = 20;
            msData.Add(template.key, template);

            template = new VisitorTemplate();
            template.key = "3";
            template.carrier_num = 7;
            template.visitor_rate = 0.28f;
            template.drainage_num = 25;
            msData.Add(template.key, template);

            // The keys skip "4", so Tem(4) returns null and Lis(4) returns an empty list.
            template = new VisitorTemplate();
            template.key = "5";
            template.carrier_num = 9;
            template.visitor_rate = 0.33f;
            template.drainage_num = 25;
            msData.Add(template.key, template);

            template = new VisitorTemplate();
            template.key = "6";
            template.carrier_num = 13;
            template.visitor_rate = 0.38f;
            template.drainage_num = 30;
            msData.Add(template.key, template);

            template = new VisitorTemplate();
            template.key = "7";
            template.carrier_num = 17;
            template.visitor_rate = 0.45f;
            template.drainage_num = 30;
            msData.Add(template.key, template);

            template = new VisitorTemplate();
            template.key = "8";
            template.carrier_num = 19;
            template.visitor_rate = 0.52f;
            template.drainage_num = 30;
            msData.Add(template.key, template);

            template = new VisitorTemplate();
            template.key = "9";
            template.carrier_num = 24;
            template.visitor_rate = 0.6f;
            template.drainage_num = 30;
            msData.Add(template.key, template);

            template = new VisitorTemplate();
            template.key = "10";
            template.carrier_num = 28;
            template.visitor_rate = 0.67f;
            template.drainage_num = 30;
            msData.Add(template.key, template);

            template = new VisitorTemplate();
            template.key = "11";
            template.carrier_num = 32;
            template.visitor_rate = 0.75f;
            template.drainage_num = 30;
            msData.Add(template.key, template);
        }
        return msData;
    }
    public static VisitorTemplate Tem(params object[] keys)
    {
        Dic();
        // ToString is called on each argument, so a null argument throws a NullReferenceException.
        // An empty call fails at keys[0].
        System.Text.StringBuilder builder = new System.Text.StringBuilder(keys[0].ToString());
        if (keys.Length > 1)
        {
            for (int i = 1; i < keys.Length; i++)
            {
                builder.Append(":").Append(keys[i].ToString());
            }
        }
        VisitorTemplate dic;
        if (msData.TryGetValue(builder.ToString(), out dic))
        {
            return dic;
        }
        return null;
    }

}
