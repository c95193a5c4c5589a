/// <summary>
/// Holds a fixed in-memory table of six store offers, each with a lookup key, an icon name, a
/// purchase id string and a coin amount. Dic fills the shared static dictionary on its first call,
/// and both Lis and Tem call Dic first, so any entry point works without setup. Tem joins its
/// arguments with ":" and looks up that exact key, returning null on a miss. Lis returns every
/// entry whose key equals the joined arguments or begins with them followed by ":".
/// </summary>
public class StoreTemplate
{
    public string key;
    public string Icon;
    public string IapId;
    public int GetCoin;
    public static System.Collections.Generic.List<StoreTemplate> Lis(params object[] keys)
    {
        Dic();
        string str = "";
        foreach (object o in keys)
        {
            str += o.ToString() + ":";
        }

        System.Collections.Generic.List<StoreTemplate> lis = new System.Collections.Generic.List<StoreTemplate>();
        foreach (System.Collections.Generic.KeyValuePair<string, StoreTemplate> pair in msData)
        {
            if ((pair.Key.ToString() + ":").StartsWith(str))
            {
                lis.Add(pair.Value);
            }
        }
        return lis;
    }
    protected static System.Collections.Generic.Dictionary<string, StoreTemplate> msData = new System.Collections.Generic.Dictionary<string, StoreTemplate>();
    protected static bool msIsInit = false;
    /// <summary>
    /// The flag is set before the rows are added and is never reset, so later calls return the same
    /// populated dictionary. Add throws on a repeated key, so each key below must stay unique.
    /// </summary>
    public static System.Collections.Generic.Dictionary<string, StoreTemplate> Dic()
    {
        if (!msIsInit)
        {
            msIsInit = true;
            StoreTemplate template = new StoreTemplate();
            template.key = "GetAll";
            template.Icon = "Store_Get All";
            template.IapId = "lb20160302ppprpgetall";
            template.GetCoin = 500;
            msData.Add(template.key, template);

            template = new StoreTemplate();
            template.key = "Game";
            template.Icon = "Store_Get All Games";
            template.IapId = "lb20160302ppprpgetgames";
            template.GetCoin = 250;
            msData.Add(template.key, template);

            template = new StoreTemplate();
            template.key = "Item";
            template.Icon = "Store_Get All Items";
            template.IapId = "lb20160302ppprpgetitems";
            template.GetCoin = 150;
            msData.Add(template.key, template);

            template = new StoreTemplate();
            template.key = "NoAds";
            template.Icon = "Store_ads";
            template.IapId = "lb20160302ppprpremoveads";
            // This offer grants zero coins, unlike the other five.
            template.GetCoin = 0;
            msData.Add(template.key, template);

            template = new StoreTemplate();
            template.key = "Dress";
            template.Icon = "Store_Get All Decorates";
            template.IapId = "lb20160302ppprpgetcostumes";
            template.GetCoin = 150;
            msData.Add(template.key, template);

            template = new StoreTemplate();
            template.key = "Pony";
            template.Icon = "Store_Get All Pony";
            template.IapId = "lb20160302ppprpgetpony";
            template.GetCoin = 250;
            msData.Add(template.key, template);
        }
        return msData;
    }
    public static StoreTemplate Tem(params object[] keys)
    {
        Dic();
        // At least one argument is required: an empty call fails on keys[0] with
        // IndexOutOfRangeException before any lookup.
        System.Text.StringBuilder builder = new System.Text.StringBuilder(keys[0].ToString());
        if (keys.Length > 1)
        {
            for (int i = 1; i < keys.Length; i++)
            {
                builder.Append(":").Append(keys[i].ToString());
            }
        }
        StoreTemplate dic;
        if (msData.TryGetValue(builder.ToString(), out dic))
        {
            return dic;
        }
        return null;
    }

}
