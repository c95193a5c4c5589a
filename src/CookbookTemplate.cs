/*
 * Holds a fixed table of 60 cookbook records, built in code, and offers keyed lookups over it. Dic
 * fills the shared static dictionary msData on its first call, adding one record for each string
 * key from "1" to "60". Every later call returns that same dictionary. Tem and Lis both call Dic
 * first, so no caller has to initialise anything before a lookup. Tem joins its arguments with
 * colons and fetches one record by exact key, returning null when nothing matches. Lis scans all
 * records and returns those whose key starts with the joined prefix, matching only on whole
 * colon-separated segments.
 */
#pragma warning disable

using System.Collections.Generic;

/// <summary>
/// Each instance is one row of the table. Its public fields are plain and unvalidated; ids and
/// comma-separated lists are stored as unparsed strings. The static members hold the shared table
/// and the lookups that read it.
/// </summary>
public class CookbookTemplate
{
    /// <summary>
    /// Dictionary key for this row in msData, set to the row number as a decimal string ("1" to
    /// "60"). Tem rebuilds a key by joining its arguments with ":", so 7 or "7" reaches key "7". No
    /// key in this table contains a colon, so lookups with more than one argument find nothing
    /// here.
    /// </summary>
    public string key;
    /// <summary>
    /// {"translate":"cookbook_name","with":["00010000"]}
    /// </summary>
    public int cookbook_name;
    /// <summary>
    /// {"translate":"cookbook_des","with":["00010000"]}
    /// </summary>
    public int cookbook_des;
    /// <summary>
    /// 菜谱图标
    /// </summary>
    public string cookbook_icon;
    /// <summary>
    /// 菜谱类型
    /// </summary>
    public int cookbook_type;
    /// <summary>
    /// 菜谱食材ID
    /// </summary>
    public string itemID;
    /// <summary>
    /// 菜谱食材数量
    /// </summary>
    public string item_num;
    /// <summary>
    /// 出售价格
    /// </summary>
    public int sellPrice;
    /// <summary>
    /// 菜谱体液ID
    /// </summary>
    public string fluidID;
    /// <summary>
    /// 菜谱体液权重
    /// </summary>
    public int weight;
    /// <summary>
    /// 解锁所需碎片ItemID
    /// </summary>
    public string chipItemId;
    /// <summary>
    /// 解锁所需碎片数量
    /// </summary>
    public int chipNeedNum;
    /// <summary>
    /// 解锁所需经验
    /// </summary>
    public int exp;

    /// <summary>
    /// Returns every row whose key starts with the colon-joined prefix built from keys. Both sides
    /// get a trailing colon so a prefix only matches whole segments: Lis(1) builds "1:", which
    /// matches key "1" (tested as "1:") but not "10" ("10:") or "15" ("15:"). With no arguments the
    /// prefix is empty and every row is returned. With two arguments, as in Lis(1, 2) building
    /// "1:2:", nothing here matches.
    /// </summary>
    public static List<CookbookTemplate> Lis(params object[] keys)
    {
        // Fills the table before the scan; without this, the first Lis call in a process would
        // search an empty dictionary and return nothing.
        Dic();

        // Starts empty, so an empty keys array leaves the prefix empty and every stored key passes
        // the StartsWith test below.
        string keyStr = "";
        // Keys are joined in the order given, so Lis(1, 2) and Lis(2, 1) build different prefixes.
        foreach (var key in keys)
        {
            // Every key, including the last, gets a trailing colon, so Lis("3") yields "3:".
            // Numbers and strings give the same text, so 3 and "3" behave alike. A null element
            // throws NullReferenceException here.
            keyStr += key.ToString() + ":";
        }

        // A fresh list on each call, so callers may add to or remove from it without touching
        // msData. The rows inside are still the shared instances.
        var list = new List<CookbookTemplate>();
        // Linear scan over all rows: the cost depends on the table size, not on how many rows
        // match. Results come out in the dictionary's enumeration order.
        foreach (var keyValuePair in msData)
        {
            // Appending ":" to the stored key mirrors the trailing colon on keyStr, so the
            // comparison ends on a segment boundary. Example: for Lis(1), "12:" fails against "1:"
            // at its second character, while "1:" matches exactly.
            if ((keyValuePair.Key + ":").StartsWith(keyStr)) list.Add(keyValuePair.Value);
        }

        // Empty, not null, when no row matches.
        return list;
    }

    /// <summary>
    /// Shared table for all callers. Dic fills it once, and Lis and Tem read it. It is protected,
    /// so derived types can reach it directly.
    /// </summary>
    protected static Dictionary<string, CookbookTemplate> msData = new Dictionary<string, CookbookTemplate>();
    /// <summary>
    /// Guard for the one-time fill in Dic; once set to true, no member of this class sets it back.
    /// </summary>
    protected static bool msIsInit = false;

    /// <summary>
    /// Builds the table lazily and returns msData itself, not a copy. Any change a caller makes to
    /// the returned dictionary is therefore seen by later Lis and Tem calls. The first call runs
    /// the whole fill; every later call only checks the flag and returns.
    /// </summary>
    public static Dictionary<string, CookbookTemplate> Dic()
    {
        // Only the first call enters this block, so the rows below are built at most once.
        if (!msIsInit)
        {
            // The flag is set before the first Add. A second call never restarts the fill, even if
            // an Add below throws partway through; later calls would then return whatever rows had
            // been added up to that point.
            msIsInit = true;
            // One temp variable is reused throughout. Each row is a new instance assigned to temp,
            // filled field by field, then added under its own key before temp is replaced.
            var temp = new CookbookTemplate();
            temp.key = "1";
            // In every row, cookbook_name is 3000 plus the row's key number and cookbook_des is
            // 3500 plus it; key 1 here gives 3001 and 3501.
            temp.cookbook_name = 3001;
            temp.cookbook_des = 3501;
            temp.cookbook_icon = "hubing";
            temp.cookbook_type = 1;
            // itemID and item_num are comma-separated strings kept unparsed. In every row both
            // hold the same number of parts; this row has one part each.
            temp.itemID = "7";
            temp.item_num = "3";
            // sellPrice, chipNeedNum and exp step up with cookbook_type; the first row of each
            // type block below notes that block's values.
            temp.sellPrice = 20;
            // fluidID holds three comma-separated ids in every row. Rows reuse a few such triples;
            // this one also appears on keys 5, 9, 13, 17 and 21.
            temp.fluidID = "1,2,6";
            // weight is 10 in every row of the table.
            temp.weight = 10;
            // Keys 1 to 4 all have chipItemId "0" with chipNeedNum 1. From key 5 on, chipItemId is
            // the key number plus 11: key 5 gives "16" and key 60 gives "71".
            temp.chipItemId = "0";
            temp.chipNeedNum = 1;
            temp.exp = 3;
            // Dictionary.Add throws ArgumentException on a duplicate key, so a new row reusing an
            // existing key string would stop the fill at that point.
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "2";
            temp.cookbook_name = 3002;
            temp.cookbook_des = 3502;
            temp.cookbook_icon = "botuo";
            temp.cookbook_type = 1;
            // Two-part lists in both strings, keeping itemID and item_num at equal counts.
            temp.itemID = "7,8";
            temp.item_num = "1,2";
            temp.sellPrice = 20;
            temp.fluidID = "2,7,11";
            temp.weight = 10;
            temp.chipItemId = "0";
            temp.chipNeedNum = 1;
            temp.exp = 3;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "3";
            temp.cookbook_name = 3003;
            temp.cookbook_des = 3503;
            temp.cookbook_icon = "zituizhengbing";
            temp.cookbook_type = 1;
            temp.itemID = "7";
            temp.item_num = "3";
            temp.sellPrice = 20;
            temp.fluidID = "15,12,14";
            temp.weight = 10;
            temp.chipItemId = "0";
            temp.chipNeedNum = 1;
            temp.exp = 3;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "4";
            temp.cookbook_name = 3004;
            temp.cookbook_des = 3504;
            temp.cookbook_icon = "cuqin";
            temp.cookbook_type = 1;
            temp.itemID = "8";
            temp.item_num = "3";
            temp.sellPrice = 20;
            temp.fluidID = "8,16,17";
            temp.weight = 10;
            temp.chipItemId = "0";
            temp.chipNeedNum = 1;
            temp.exp = 3;
            msData.Add(temp.key, temp);
            // Key 5 starts the cookbook_type 2 block (keys 5 to 14), which uses sellPrice 36 and
            // exp 7. The type 1 block before it, keys 1 to 4, used 20 and 3.
            temp = new CookbookTemplate();
            temp.key = "5";
            temp.cookbook_name = 3005;
            temp.cookbook_des = 3505;
            temp.cookbook_icon = "jushengnu";
            temp.cookbook_type = 2;
            temp.itemID = "7";
            temp.item_num = "5";
            temp.sellPrice = 36;
            temp.fluidID = "1,2,6";
            temp.weight = 10;
            temp.chipItemId = "16";
            // Key 5 is the only type 2 row with chipNeedNum 1; keys 6 to 14 use 2.
            temp.chipNeedNum = 1;
            temp.exp = 7;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "6";
            temp.cookbook_name = 3006;
            temp.cookbook_des = 3506;
            temp.cookbook_icon = "poluomenqinggaomian";
            temp.cookbook_type = 2;
            temp.itemID = "7";
            temp.item_num = "5";
            temp.sellPrice = 36;
            temp.fluidID = "2,7,11";
            temp.weight = 10;
            temp.chipItemId = "17";
            temp.chipNeedNum = 2;
            temp.exp = 7;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "7";
            temp.cookbook_name = 3007;
            temp.cookbook_des = 3507;
            temp.cookbook_icon = "hangongqi";
            temp.cookbook_type = 2;
            temp.itemID = "7";
            temp.item_num = "5";
            temp.sellPrice = 36;
            temp.fluidID = "15,12,14";
            temp.weight = 10;
            temp.chipItemId = "18";
            temp.chipNeedNum = 2;
            temp.exp = 7;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "8";
            temp.cookbook_name = 3008;
            temp.cookbook_des = 3508;
            temp.cookbook_icon = "changshengzhou";
            temp.cookbook_type = 2;
            temp.itemID = "7";
            temp.item_num = "5";
            temp.sellPrice = 36;
            temp.fluidID = "8,16,17";
            temp.weight = 10;
            temp.chipItemId = "19";
            temp.chipNeedNum = 2;
            temp.exp = 7;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "9";
            temp.cookbook_name = 3009;
            temp.cookbook_des = 3509;
            temp.cookbook_icon = "mantuoyangjiabing";
            temp.cookbook_type = 2;
            temp.itemID = "7,4";
            temp.item_num = "2,3";
            temp.sellPrice = 36;
            temp.fluidID = "1,2,6";
            temp.weight = 10;
            temp.chipItemId = "20";
            temp.chipNeedNum = 2;
            temp.exp = 7;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            // Keys "10" to "19" begin with the same digit as "1". Lis depends on its trailing
            // colon to keep them out of a Lis(1) result.
            temp.key = "10";
            temp.cookbook_name = 3010;
            temp.cookbook_des = 3510;
            temp.cookbook_icon = "qifangao";
            temp.cookbook_type = 2;
            temp.itemID = "7";
            temp.item_num = "5";
            temp.sellPrice = 36;
            temp.fluidID = "2,7,11";
            temp.weight = 10;
            temp.chipItemId = "21";
            temp.chipNeedNum = 2;
            temp.exp = 7;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "11";
            temp.cookbook_name = 3011;
            temp.cookbook_des = 3511;
            temp.cookbook_icon = "jinlingjiu";
            temp.cookbook_type = 2;
            temp.itemID = "9";
            temp.item_num = "5";
            temp.sellPrice = 36;
            temp.fluidID = "15,12,14";
            temp.weight = 10;
            temp.chipItemId = "22";
            temp.chipNeedNum = 2;
            temp.exp = 7;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "12";
            temp.cookbook_name = 3012;
            temp.cookbook_des = 3512;
            temp.cookbook_icon = "jianfengxiao";
            temp.cookbook_type = 2;
            temp.itemID = "7,8";
            temp.item_num = "3,2";
            temp.sellPrice = 36;
            temp.fluidID = "8,16,17";
            temp.weight = 10;
            temp.chipItemId = "23";
            temp.chipNeedNum = 2;
            temp.exp = 7;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "13";
            temp.cookbook_name = 3013;
            temp.cookbook_des = 3513;
            temp.cookbook_icon = "shuangbanfangpobing";
            temp.cookbook_type = 2;
            temp.itemID = "7,9";
            temp.item_num = "3,2";
            temp.sellPrice = 36;
            temp.fluidID = "1,2,6";
            temp.weight = 10;
            temp.chipItemId = "24";
            temp.chipNeedNum = 2;
            temp.exp = 7;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "14";
            temp.cookbook_name = 3014;
            temp.cookbook_des = 3514;
            temp.cookbook_icon = "bafanghanshi";
            temp.cookbook_type = 2;
            temp.itemID = "7";
            temp.item_num = "5";
            temp.sellPrice = 36;
            temp.fluidID = "2,7,11";
            temp.weight = 10;
            temp.chipItemId = "25";
            temp.chipNeedNum = 2;
            temp.exp = 7;
            msData.Add(temp.key, temp);
            // Key 15 starts the cookbook_type 3 block (keys 15 to 28). Every row in it has
            // sellPrice 70, chipNeedNum 4 and exp 20.
            temp = new CookbookTemplate();
            temp.key = "15";
            temp.cookbook_name = 3015;
            temp.cookbook_des = 3515;
            temp.cookbook_icon = "guifeihong";
            temp.cookbook_type = 3;
            temp.itemID = "7,10";
            temp.item_num = "6,4";
            temp.sellPrice = 70;
            temp.fluidID = "15,12,14";
            temp.weight = 10;
            temp.chipItemId = "26";
            temp.chipNeedNum = 4;
            temp.exp = 20;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "16";
            temp.cookbook_name = 3016;
            temp.cookbook_des = 3516;
            temp.cookbook_icon = "tianxue";
            temp.cookbook_type = 3;
            temp.itemID = "7";
            temp.item_num = "10";
            temp.sellPrice = 70;
            temp.fluidID = "8,16,17";
            temp.weight = 10;
            temp.chipItemId = "27";
            temp.chipNeedNum = 4;
            temp.exp = 20;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "17";
            temp.cookbook_name = 3017;
            temp.cookbook_des = 3517;
            temp.cookbook_icon = "guangmingxiajiu";
            temp.cookbook_type = 3;
            temp.itemID = "6";
            temp.item_num = "10";
            temp.sellPrice = 70;
            temp.fluidID = "1,2,6";
            temp.weight = 10;
            temp.chipItemId = "28";
            temp.chipNeedNum = 4;
            temp.exp = 20;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "18";
            temp.cookbook_name = 3018;
            temp.cookbook_des = 3518;
            temp.cookbook_icon = "bailonghuo";
            temp.cookbook_type = 3;
            temp.itemID = "6";
            temp.item_num = "10";
            temp.sellPrice = 70;
            temp.fluidID = "2,7,11";
            temp.weight = 10;
            temp.chipItemId = "29";
            temp.chipNeedNum = 4;
            temp.exp = 20;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "19";
            temp.cookbook_name = 3019;
            temp.cookbook_des = 3519;
            temp.cookbook_icon = "yahuatangbing";
            temp.cookbook_type = 3;
            temp.itemID = "7";
            temp.item_num = "10";
            temp.sellPrice = 70;
            temp.fluidID = "15,12,14";
            temp.weight = 10;
            temp.chipItemId = "30";
            temp.chipNeedNum = 4;
            temp.exp = 20;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "20";
            temp.cookbook_name = 3020;
            temp.cookbook_des = 3520;
            temp.cookbook_icon = "tongxinshengjiefu";
            temp.cookbook_type = 3;
            temp.itemID = "4";
            temp.item_num = "10";
            temp.sellPrice = 70;
            temp.fluidID = "8,16,17";
            temp.weight = 10;
            temp.chipItemId = "31";
            temp.chipNeedNum = 4;
            temp.exp = 20;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "21";
            temp.cookbook_name = 3021;
            temp.cookbook_des = 3521;
            temp.cookbook_icon = "jinyinjiahua";
            temp.cookbook_type = 3;
            temp.itemID = "6";
            temp.item_num = "10";
            temp.sellPrice = 70;
            temp.fluidID = "1,2,6";
            temp.weight = 10;
            temp.chipItemId = "32";
            temp.chipNeedNum = 4;
            temp.exp = 20;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "22";
            temp.cookbook_name = 3022;
            temp.cookbook_des = 3522;
            temp.cookbook_icon = "maqiu";
            temp.cookbook_type = 3;
            temp.itemID = "7";
            temp.item_num = "10";
            temp.sellPrice = 70;
            temp.fluidID = "2,7,11";
            temp.weight = 10;
            temp.chipItemId = "33";
            temp.chipNeedNum = 4;
            temp.exp = 20;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "23";
            temp.cookbook_name = 3023;
            temp.cookbook_des = 3523;
            temp.cookbook_icon = "lengchanergeng";
            temp.cookbook_type = 3;
            temp.itemID = "6";
            temp.item_num = "10";
            temp.sellPrice = 70;
            temp.fluidID = "15,12,14";
            temp.weight = 10;
            temp.chipItemId = "34";
            temp.chipNeedNum = 4;
            temp.exp = 20;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "24";
            temp.cookbook_name = 3024;
            temp.cookbook_des = 3524;
            temp.cookbook_icon = "tangandan";
            temp.cookbook_type = 3;
            temp.itemID = "7,9";
            temp.item_num = "4,6";
            temp.sellPrice = 70;
            temp.fluidID = "8,16,17";
            temp.weight = 10;
            temp.chipItemId = "35";
            temp.chipNeedNum = 4;
            temp.exp = 20;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "25";
            temp.cookbook_name = 3025;
            temp.cookbook_des = 3525;
            temp.cookbook_icon = "yulutuan";
            temp.cookbook_type = 3;
            temp.itemID = "10,7";
            temp.item_num = "6,4";
            temp.sellPrice = 70;
            temp.fluidID = "9,10,11";
            temp.weight = 10;
            temp.chipItemId = "36";
            temp.chipNeedNum = 4;
            temp.exp = 20;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "26";
            temp.cookbook_name = 3026;
            temp.cookbook_des = 3526;
            temp.cookbook_icon = "tianhuabiluo";
            temp.cookbook_type = 3;
            temp.itemID = "8";
            temp.item_num = "10";
            temp.sellPrice = 70;
            temp.fluidID = "12,13,16";
            temp.weight = 10;
            temp.chipItemId = "37";
            temp.chipNeedNum = 4;
            temp.exp = 20;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "27";
            temp.cookbook_name = 3027;
            temp.cookbook_des = 3527;
            temp.cookbook_icon = "cifeihanxiang";
            temp.cookbook_type = 3;
            temp.itemID = "7";
            temp.item_num = "10";
            temp.sellPrice = 70;
            temp.fluidID = "3,4,5";
            temp.weight = 10;
            temp.chipItemId = "38";
            temp.chipNeedNum = 4;
            temp.exp = 20;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "28";
            temp.cookbook_name = 3028;
            temp.cookbook_des = 3528;
            temp.cookbook_icon = "zhutouchun";
            temp.cookbook_type = 3;
            temp.itemID = "5";
            temp.item_num = "10";
            temp.sellPrice = 70;
            temp.fluidID = "9,10,11";
            temp.weight = 10;
            temp.chipItemId = "39";
            temp.chipNeedNum = 4;
            temp.exp = 20;
            msData.Add(temp.key, temp);
            // Key 29 starts the cookbook_type 4 block (keys 29 to 42). Every row in it has
            // sellPrice 100, chipNeedNum 5 and exp 34.
            temp = new CookbookTemplate();
            temp.key = "29";
            temp.cookbook_name = 3029;
            temp.cookbook_des = 3529;
            temp.cookbook_icon = "guomenxiang";
            temp.cookbook_type = 4;
            temp.itemID = "4,8";
            temp.item_num = "7,8";
            temp.sellPrice = 100;
            temp.fluidID = "12,13,16";
            temp.weight = 10;
            temp.chipItemId = "40";
            temp.chipNeedNum = 5;
            temp.exp = 34;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "30";
            temp.cookbook_name = 3030;
            temp.cookbook_des = 3530;
            temp.cookbook_icon = "danlongjinrushu";
            temp.cookbook_type = 4;
            temp.itemID = "7,10";
            temp.item_num = "8,7";
            temp.sellPrice = 100;
            temp.fluidID = "3,4,5";
            temp.weight = 10;
            temp.chipItemId = "41";
            temp.chipNeedNum = 5;
            temp.exp = 34;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "31";
            temp.cookbook_name = 3031;
            temp.cookbook_des = 3531;
            temp.cookbook_icon = "yangpidusi";
            temp.cookbook_type = 4;
            temp.itemID = "4";
            temp.item_num = "15";
            temp.sellPrice = 100;
            temp.fluidID = "9,10,11";
            temp.weight = 10;
            temp.chipItemId = "42";
            temp.chipNeedNum = 5;
            temp.exp = 34;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "32";
            temp.cookbook_name = 3032;
            temp.cookbook_des = 3532;
            temp.cookbook_icon = "jinsu";
            temp.cookbook_type = 4;
            temp.itemID = "6";
            temp.item_num = "15";
            temp.sellPrice = 100;
            temp.fluidID = "12,13,16";
            temp.weight = 10;
            temp.chipItemId = "43";
            temp.chipNeedNum = 5;
            temp.exp = 34;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "33";
            temp.cookbook_name = 3033;
            temp.cookbook_des = 3533;
            temp.cookbook_icon = "xiaotiansu";
            temp.cookbook_type = 4;
            // Three-part lists in both strings; counts still match between itemID and item_num.
            temp.itemID = "4,5,10";
            temp.item_num = "6,5,4";
            temp.sellPrice = 100;
            temp.fluidID = "3,4,5";
            temp.weight = 10;
            temp.chipItemId = "44";
            temp.chipNeedNum = 5;
            temp.exp = 34;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "34";
            temp.cookbook_name = 3034;
            temp.cookbook_des = 3534;
            temp.cookbook_icon = "dingzixianglinhui";
            temp.cookbook_type = 4;
            temp.itemID = "6";
            temp.item_num = "15";
            temp.sellPrice = 100;
            temp.fluidID = "9,10,11";
            temp.weight = 10;
            temp.chipItemId = "45";
            temp.chipNeedNum = 5;
            temp.exp = 34;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "35";
            temp.cookbook_name = 3035;
            temp.cookbook_des = 3535;
            temp.cookbook_icon = "congcuji";
            temp.cookbook_type = 4;
            temp.itemID = "5";
            temp.item_num = "15";
            temp.sellPrice = 100;
            temp.fluidID = "12,13,16";
            temp.weight = 10;
            temp.chipItemId = "46";
            temp.chipNeedNum = 5;
            temp.exp = 34;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "36";
            temp.cookbook_name = 3036;
            temp.cookbook_des = 3536;
            temp.cookbook_icon = "liandaizuo";
            temp.cookbook_type = 4;
            temp.itemID = "4,6,7";
            temp.item_num = "5,6,4";
            temp.sellPrice = 100;
            temp.fluidID = "3,4,5";
            temp.weight = 10;
            temp.chipItemId = "47";
            temp.chipNeedNum = 5;
            temp.exp = 34;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "37";
            temp.cookbook_name = 3037;
            temp.cookbook_des = 3537;
            temp.cookbook_icon = "tangyuxiuwan";
            temp.cookbook_type = 4;
            temp.itemID = "4,9";
            temp.item_num = "9,6";
            temp.sellPrice = 100;
            temp.fluidID = "9,10,11";
            temp.weight = 10;
            temp.chipItemId = "48";
            temp.chipNeedNum = 5;
            temp.exp = 34;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "38";
            temp.cookbook_name = 3038;
            temp.cookbook_des = 3538;
            temp.cookbook_icon = "tonghuaruanniuchang";
            temp.cookbook_type = 4;
            temp.itemID = "4,8";
            temp.item_num = "7,8";
            temp.sellPrice = 100;
            temp.fluidID = "12,13,16";
            temp.weight = 10;
            temp.chipItemId = "49";
            temp.chipNeedNum = 5;
            temp.exp = 34;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "39";
            temp.cookbook_name = 3039;
            temp.cookbook_des = 3539;
            temp.cookbook_icon = "xueyinger";
            temp.cookbook_type = 4;
            temp.itemID = "6,8";
            temp.item_num = "8,7";
            temp.sellPrice = 100;
            temp.fluidID = "3,4,5";
            temp.weight = 10;
            temp.chipItemId = "50";
            temp.chipNeedNum = 5;
            temp.exp = 34;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "40";
            temp.cookbook_name = 3040;
            temp.cookbook_des = 3540;
            temp.cookbook_icon = "xianrenluan";
            temp.cookbook_type = 4;
            temp.itemID = "5,10";
            temp.item_num = "9,6";
            temp.sellPrice = 100;
            temp.fluidID = "9,10,11";
            temp.weight = 10;
            temp.chipItemId = "51";
            temp.chipNeedNum = 5;
            temp.exp = 34;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "41";
            temp.cookbook_name = 3041;
            temp.cookbook_des = 3541;
            temp.cookbook_icon = "shuijinglongfenggao";
            temp.cookbook_type = 4;
            temp.itemID = "7,9";
            temp.item_num = "8,7";
            temp.sellPrice = 100;
            temp.fluidID = "12,13,16";
            temp.weight = 10;
            temp.chipItemId = "52";
            temp.chipNeedNum = 5;
            temp.exp = 34;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "42";
            temp.cookbook_name = 3042;
            temp.cookbook_des = 3542;
            temp.cookbook_icon = "maogeng";
            temp.cookbook_type = 4;
            temp.itemID = "4,8";
            temp.item_num = "7,8";
            temp.sellPrice = 100;
            temp.fluidID = "3,4,5";
            temp.weight = 10;
            temp.chipItemId = "53";
            temp.chipNeedNum = 5;
            temp.exp = 34;
            msData.Add(temp.key, temp);
            // Key 43 starts the cookbook_type 5 block (keys 43 to 52). Every row in it has
            // sellPrice 150, chipNeedNum 8 and exp 62.
            temp = new CookbookTemplate();
            temp.key = "43";
            temp.cookbook_name = 3043;
            temp.cookbook_des = 3543;
            temp.cookbook_icon = "geshi";
            temp.cookbook_type = 5;
            temp.itemID = "4,8";
            temp.item_num = "12,10";
            temp.sellPrice = 150;
            temp.fluidID = "9,10,11";
            temp.weight = 10;
            temp.chipItemId = "54";
            temp.chipNeedNum = 8;
            temp.exp = 62;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "44";
            temp.cookbook_name = 3044;
            temp.cookbook_des = 3544;
            temp.cookbook_icon = "chanhuayunmengrou";
            temp.cookbook_type = 5;
            temp.itemID = "4,5,8";
            temp.item_num = "8,7,7";
            temp.sellPrice = 150;
            temp.fluidID = "12,13,16";
            temp.weight = 10;
            temp.chipItemId = "55";
            temp.chipNeedNum = 8;
            temp.exp = 62;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "45";
            temp.cookbook_name = 3045;
            temp.cookbook_des = 3545;
            temp.cookbook_icon = "shengpingjiu";
            temp.cookbook_type = 5;
            temp.itemID = "4";
            temp.item_num = "22";
            temp.sellPrice = 150;
            temp.fluidID = "3,4,5";
            temp.weight = 10;
            temp.chipItemId = "56";
            temp.chipNeedNum = 8;
            temp.exp = 62;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "46";
            temp.cookbook_name = 3046;
            temp.cookbook_des = 3546;
            temp.cookbook_icon = "baxianpan";
            temp.cookbook_type = 5;
            temp.itemID = "5";
            temp.item_num = "22";
            temp.sellPrice = 150;
            temp.fluidID = "9,10,11";
            temp.weight = 10;
            temp.chipItemId = "57";
            temp.chipNeedNum = 8;
            temp.exp = 62;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "47";
            temp.cookbook_name = 3047;
            temp.cookbook_des = 3547;
            temp.cookbook_icon = "xijiangliao";
            temp.cookbook_type = 5;
            temp.itemID = "4,8";
            temp.item_num = "11,11";
            temp.sellPrice = 150;
            temp.fluidID = "12,13,16";
            temp.weight = 10;
            temp.chipItemId = "58";
            temp.chipNeedNum = 8;
            temp.exp = 62;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "48";
            temp.cookbook_name = 3048;
            temp.cookbook_des = 3548;
            temp.cookbook_icon = "zhenglaxiong";
            temp.cookbook_type = 5;
            temp.itemID = "4";
            temp.item_num = "22";
            temp.sellPrice = 150;
            temp.fluidID = "3,4,5";
            temp.weight = 10;
            temp.chipItemId = "59";
            temp.chipNeedNum = 8;
            temp.exp = 62;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "49";
            temp.cookbook_name = 3049;
            temp.cookbook_des = 3549;
            temp.cookbook_icon = "qinglianghuo";
            temp.cookbook_type = 5;
            temp.itemID = "4";
            temp.item_num = "22";
            temp.sellPrice = 150;
            temp.fluidID = "9,10,11";
            temp.weight = 10;
            temp.chipItemId = "60";
            temp.chipNeedNum = 8;
            temp.exp = 62;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "50";
            temp.cookbook_name = 3050;
            temp.cookbook_des = 3550;
            temp.cookbook_icon = "shuiliandu";
            temp.cookbook_type = 5;
            temp.itemID = "4";
            temp.item_num = "22";
            temp.sellPrice = 150;
            temp.fluidID = "12,13,16";
            temp.weight = 10;
            temp.chipItemId = "61";
            temp.chipNeedNum = 8;
            temp.exp = 62;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "51";
            temp.cookbook_name = 3051;
            temp.cookbook_des = 3551;
            temp.cookbook_icon = "suoxunjiangyu";
            temp.cookbook_type = 5;
            temp.itemID = "4,6";
            temp.item_num = "10,12";
            temp.sellPrice = 150;
            temp.fluidID = "3,4,5";
            temp.weight = 10;
            temp.chipItemId = "62";
            temp.chipNeedNum = 8;
            temp.exp = 62;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "52";
            temp.cookbook_name = 3052;
            temp.cookbook_des = 3552;
            temp.cookbook_icon = "ruliangyu";
            temp.cookbook_type = 5;
            temp.itemID = "6,10";
            temp.item_num = "11,11";
            temp.sellPrice = 150;
            temp.fluidID = "9,10,11";
            temp.weight = 10;
            temp.chipItemId = "63";
            temp.chipNeedNum = 8;
            temp.exp = 62;
            msData.Add(temp.key, temp);
            // Key 53 starts the cookbook_type 6 block (keys 53 to 60), the last in the table.
            // Every row in it has sellPrice 240, chipNeedNum 12 and exp 125.
            temp = new CookbookTemplate();
            temp.key = "53";
            temp.cookbook_name = 3053;
            temp.cookbook_des = 3553;
            temp.cookbook_icon = "yuhuangwangmufan";
            temp.cookbook_type = 6;
            // Four-part lists, the longest in the table; both strings still have the same count.
            temp.itemID = "4,7,8,9";
            temp.item_num = "10,9,8,9";
            temp.sellPrice = 240;
            temp.fluidID = "12,13,16";
            temp.weight = 10;
            temp.chipItemId = "64";
            temp.chipNeedNum = 12;
            temp.exp = 125;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "54";
            temp.cookbook_name = 3054;
            temp.cookbook_des = 3554;
            temp.cookbook_icon = "huntun";
            temp.cookbook_type = 6;
            temp.itemID = "7,4,8";
            temp.item_num = "11,11,14";
            temp.sellPrice = 240;
            temp.fluidID = "3,4,5";
            temp.weight = 10;
            temp.chipItemId = "65";
            temp.chipNeedNum = 12;
            temp.exp = 125;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "55";
            temp.cookbook_name = 3055;
            temp.cookbook_des = 3555;
            temp.cookbook_icon = "hongyangzhizhang";
            temp.cookbook_type = 6;
            temp.itemID = "4";
            temp.item_num = "36";
            temp.sellPrice = 240;
            temp.fluidID = "9,10,11";
            temp.weight = 10;
            temp.chipItemId = "66";
            temp.chipNeedNum = 12;
            temp.exp = 125;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "56";
            temp.cookbook_name = 3056;
            temp.cookbook_des = 3556;
            temp.cookbook_icon = "wushengpan";
            temp.cookbook_type = 6;
            temp.itemID = "4";
            temp.item_num = "36";
            temp.sellPrice = 240;
            temp.fluidID = "12,13,16";
            temp.weight = 10;
            temp.chipItemId = "67";
            temp.chipNeedNum = 12;
            temp.exp = 125;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "57";
            temp.cookbook_name = 3057;
            temp.cookbook_des = 3557;
            temp.cookbook_icon = "hualianglv";
            temp.cookbook_type = 6;
            temp.itemID = "4,8";
            temp.item_num = "18,18";
            temp.sellPrice = 240;
            temp.fluidID = "3,4,5";
            temp.weight = 10;
            temp.chipItemId = "68";
            temp.chipNeedNum = 12;
            temp.exp = 125;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "58";
            temp.cookbook_name = 3058;
            temp.cookbook_des = 3558;
            temp.cookbook_icon = "fenghuangtai";
            temp.cookbook_type = 6;
            temp.itemID = "4,6,8";
            temp.item_num = "12,13,11";
            temp.sellPrice = 240;
            temp.fluidID = "9,10,11";
            temp.weight = 10;
            temp.chipItemId = "69";
            temp.chipNeedNum = 12;
            temp.exp = 125;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "59";
            temp.cookbook_name = 3059;
            temp.cookbook_des = 3559;
            temp.cookbook_icon = "biandijinzhuang";
            temp.cookbook_type = 6;
            temp.itemID = "4,5,6";
            temp.item_num = "12,13,11";
            temp.sellPrice = 240;
            temp.fluidID = "12,13,16";
            temp.weight = 10;
            temp.chipItemId = "70";
            temp.chipNeedNum = 12;
            temp.exp = 125;
            msData.Add(temp.key, temp);
            temp = new CookbookTemplate();
            temp.key = "60";
            temp.cookbook_name = 3060;
            temp.cookbook_des = 3560;
            temp.cookbook_icon = "suzhengyinshengbu";
            temp.cookbook_type = 6;
            temp.itemID = "7,8";
            temp.item_num = "18,18";
            temp.sellPrice = 240;
            temp.fluidID = "3,4,5";
            temp.weight = 10;
            temp.chipItemId = "71";
            temp.chipNeedNum = 12;
            temp.exp = 125;
            msData.Add(temp.key, temp);
        }

        // Returns the same dictionary instance on every call, whether this call did the fill or
        // not.
        return msData;
    }

    /// <summary>
    /// Fetches one row by exact key, built by joining each argument's ToString with ":". Tem(7) and
    /// Tem("7") both look up "7", while Tem(1, 2) looks up "1:2", which no row here has. There is
    /// no trailing colon, unlike Lis, because TryGetValue needs the exact stored string. Returns
    /// null on a miss. With no arguments, keys[0] throws IndexOutOfRangeException; a null element
    /// throws NullReferenceException.
    /// </summary>
    public static CookbookTemplate Tem(params object[] keys)
    {
        // Fills the table on first use so the lookup never runs against an empty dictionary.
        Dic();

        // The first argument seeds the builder without a separator, so the key has no leading
        // colon.
        var key = new System.Text.StringBuilder(keys[0].ToString());
        if (keys.Length > 1)
        {
            // Each later argument is preceded by a colon, giving one separator fewer than there
            // are arguments.
            for (var i = 1; i < keys.Length; i++)
            {
                key.Append(":").Append(keys[i].ToString());
            }
        }

        CookbookTemplate value;
        // TryGetValue avoids the KeyNotFoundException the indexer would throw for an unknown key.
        // The default string comparison is ordinal and exact, so "07" does not find key "7".
        if (msData.TryGetValue(key.ToString(), out value))
        {
            // Returns the shared instance stored in msData, so changes to its fields are seen by
            // every later lookup through Tem, Lis or Dic.
            return value;
        }

        // Callers must handle null for any key outside "1" to "60".
        return null;
    }
}
