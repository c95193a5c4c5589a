/// <summary>
/// Holds a fixed table of twelve level rows, keyed "1" to "12", each with seven per-item
/// quantities, a coin amount, an experience amount, a level-up cost and an unlock_item string. Dic
/// builds the shared static dictionary once and returns it on every call; Lis and Tem each call it
/// first, so no caller has to initialise anything. Tem joins its arguments with ":" into one key
/// and does an exact lookup, returning null for any level outside "1" to "12". Lis gathers the rows
/// whose key plus ":" starts with the joined arguments plus ":". For these single-part keys that
/// means at most one row, unless no arguments are given.
/// </summary>
public class WharehouseTemplate
{
    public string key;
    public int meat_num;
    public int poultry_num;
    public int fish_num;
    public int rice_num;
    public int vegatables_nume;
    public int eggs_num;
    public int milk_num;
    public int coin_num;
    public int exp_num;
    public int levelup_cost;
    public string unlock_item;
    /// <summary>
    /// Lis(1) builds "1:". The key "1:" matches, but "10:", "11:" and "12:" do not, because the
    /// separator follows the whole key. Lis() with no arguments returns all twelve rows.
    /// </summary>
    public static System.Collections.Generic.List<WharehouseTemplate> Lis(params object[] keys)
    {
        Dic();
        string str = "";
        foreach (object o in keys)
        {
            str += o.ToString() + ":";
        }

        System.Collections.Generic.List<WharehouseTemplate> lis = new System.Collections.Generic.List<WharehouseTemplate>();
        foreach (System.Collections.Generic.KeyValuePair<string, WharehouseTemplate> pair in msData)
        {
            // Appending ":" to each key before the test lets two kinds of key qualify: an exact
            // match, and a longer key with further ":"-separated parts. A key that only shares
            // leading characters does not qualify.
            if ((pair.Key.ToString() + ":").StartsWith(str))
            {
                lis.Add(pair.Value);
            }
        }
        return lis;
    }
    protected static System.Collections.Generic.Dictionary<string, WharehouseTemplate> msData = new System.Collections.Generic.Dictionary<string, WharehouseTemplate>();
    protected static bool msIsInit = false;
    /// <summary>
    /// msIsInit is set before the rows are added and is never reset, so the twelve inserts happen
    /// once per process and later calls return the same dictionary. Add throws ArgumentException if
    /// a key repeats.
    /// </summary>
    public static System.Collections.Generic.Dictionary<string, WharehouseTemplate> Dic()
    {
        if (!msIsInit)
        {
            msIsInit = true;
            // In every row below, coin_num is a multiple of 144 and exp_num is coin_num divided by
            // 6. For example, 144 gives 24 at level "1", and 2448 gives 408 at level "12".
            WharehouseTemplate template = new WharehouseTemplate();
            template.key = "1";
            template.meat_num = 0;
            template.poultry_num = 0;
            template.fish_num = 0;
            template.rice_num = 13;
            template.vegatables_nume = 9;
            template.eggs_num = 0;
            template.milk_num = 0;
            template.coin_num = 144;
            template.exp_num = 24;
            // Level "1" has no level-up cost. From "2" onward levelup_cost rises with each row,
            // from 970 up to 86000 at "12".
            template.levelup_cost = 0;
            template.unlock_item = "";
            msData.Add(template.key, template);

            template = new WharehouseTemplate();
            template.key = "2";
            template.meat_num = 0;
            template.poultry_num = 0;
            template.fish_num = 0;
            template.rice_num = 19;
            template.vegatables_nume = 14;
            template.eggs_num = 0;
            template.milk_num = 0;
            template.coin_num = 288;
            template.exp_num = 48;
            template.levelup_cost = 970;
            template.unlock_item = "";
            msData.Add(template.key, template);

            template = new WharehouseTemplate();
            template.key = "3";
            template.meat_num = 0;
            template.poultry_num = 0;
            template.fish_num = 0;
            template.rice_num = 40;
            template.vegatables_nume = 17;
            template.eggs_num = 0;
            template.milk_num = 0;
            template.coin_num = 432;
            template.exp_num = 72;
            template.levelup_cost = 2700;
            template.unlock_item = "";
            msData.Add(template.key, template);

            template = new WharehouseTemplate();
            template.key = "4";
            template.meat_num = 0;
            template.poultry_num = 0;
            template.fish_num = 0;
            template.rice_num = 60;
            template.vegatables_nume = 25;
            // eggs_num first becomes non-zero at level "4". Meat, poultry and fish start at level
            // "5", and milk only at level "9".
            template.eggs_num = 5;
            template.milk_num = 0;
            template.coin_num = 576;
            template.exp_num = 96;
            template.levelup_cost = 5500;
            // unlock_item is a string, not a number. It holds a single value here, a
            // comma-separated list at level "5", and is empty in most rows.
            template.unlock_item = "9";
            msData.Add(template.key, template);

            template = new WharehouseTemplate();
            template.key = "5";
            template.meat_num = 54;
            template.poultry_num = 14;
            template.fish_num = 29;
            template.rice_num = 95;
            template.vegatables_nume = 35;
            template.eggs_num = 9;
            template.milk_num = 0;
            template.coin_num = 1008;
            template.exp_num = 168;
            template.levelup_cost = 9600;
            template.unlock_item = "4,5,6";
            msData.Add(template.key, template);

            template = new WharehouseTemplate();
            template.key = "6";
            template.meat_num = 61;
            template.poultry_num = 16;
            template.fish_num = 33;
            template.rice_num = 108;
            // Quantities do not always grow with level. vegatables_nume drops from 35 at "5" to 20
            // here, and at "12" the poultry, fish, rice and milk amounts dip slightly below level
            // "11".
            template.vegatables_nume = 20;
            template.eggs_num = 11;
            template.milk_num = 0;
            template.coin_num = 1152;
            template.exp_num = 192;
            template.levelup_cost = 15000;
            template.unlock_item = "";
            msData.Add(template.key, template);

            template = new WharehouseTemplate();
            template.key = "7";
            template.meat_num = 117;
            template.poultry_num = 21;
            template.fish_num = 90;
            template.rice_num = 122;
            template.vegatables_nume = 80;
            template.eggs_num = 24;
            template.milk_num = 0;
            template.coin_num = 1296;
            template.exp_num = 216;
            template.levelup_cost = 22000;
            template.unlock_item = "";
            msData.Add(template.key, template);

            template = new WharehouseTemplate();
            template.key = "8";
            template.meat_num = 143;
            template.poultry_num = 26;
            template.fish_num = 110;
            template.rice_num = 150;
            template.vegatables_nume = 100;
            template.eggs_num = 29;
            template.milk_num = 0;
            template.coin_num = 1584;
            template.exp_num = 264;
            template.levelup_cost = 31000;
            template.unlock_item = "";
            msData.Add(template.key, template);

            template = new WharehouseTemplate();
            template.key = "9";
            template.meat_num = 220;
            template.poultry_num = 81;
            template.fish_num = 126;
            template.rice_num = 159;
            template.vegatables_nume = 120;
            template.eggs_num = 24;
            template.milk_num = 36;
            template.coin_num = 1728;
            template.exp_num = 288;
            template.levelup_cost = 42000;
            template.unlock_item = "10";
            msData.Add(template.key, template);

            template = new WharehouseTemplate();
            template.key = "10";
            template.meat_num = 257;
            template.poultry_num = 95;
            template.fish_num = 148;
            template.rice_num = 185;
            template.vegatables_nume = 140;
            template.eggs_num = 28;
            template.milk_num = 43;
            template.coin_num = 2016;
            template.exp_num = 336;
            template.levelup_cost = 55000;
            template.unlock_item = "";
            msData.Add(template.key, template);

            template = new WharehouseTemplate();
            template.key = "11";
            template.meat_num = 280;
            template.poultry_num = 95;
            template.fish_num = 162;
            template.rice_num = 196;
            template.vegatables_nume = 150;
            template.eggs_num = 34;
            template.milk_num = 43;
            template.coin_num = 2160;
            template.exp_num = 360;
            template.levelup_cost = 69000;
            template.unlock_item = "";
            msData.Add(template.key, template);

            template = new WharehouseTemplate();
            template.key = "12";
            template.meat_num = 494;
            template.poultry_num = 94;
            template.fish_num = 160;
            template.rice_num = 194;
            template.vegatables_nume = 168;
            template.eggs_num = 34;
            template.milk_num = 42;
            template.coin_num = 2448;
            template.exp_num = 408;
            template.levelup_cost = 86000;
            template.unlock_item = "";
            msData.Add(template.key, template);
        }
        return msData;
    }
    public static WharehouseTemplate Tem(params object[] keys)
    {
        Dic();
        // A call with no arguments fails on keys[0] before any lookup. With one argument the loop
        // is skipped and the key is that argument's ToString, so Tem(5) finds the "5" row.
        System.Text.StringBuilder builder = new System.Text.StringBuilder(keys[0].ToString());
        if (keys.Length > 1)
        {
            for (int i = 1; i < keys.Length; i++)
            {
                builder.Append(":").Append(keys[i].ToString());
            }
        }
        WharehouseTemplate dic;
        // TryGetValue does not throw on a missing key, as an indexer would. An unknown level
        // therefore yields null, and callers must check for it.
        if (msData.TryGetValue(builder.ToString(), out dic))
        {
            return dic;
        }
        return null;
    }

}
