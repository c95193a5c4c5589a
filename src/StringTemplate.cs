/*
 * Holds a fixed, process-wide table of display strings keyed by short numeric strings; each entry
 * carries a Chinese text and an English slot, and the English slot is empty for every entry added
 * here. Dic fills the shared static dictionary on its first call and returns it on every call.
 * Both lookups, Lis and Tem, call Dic first, so callers need no separate setup step. Tem joins its
 * arguments into one colon-separated key and returns the single matching entry or null. Lis ends
 * each argument with a colon to form a prefix and returns every entry whose key begins with those
 * whole segments. All state lives in the two static fields, so every caller sees the same entry
 * objects.
 */
using System.Collections.Generic;

//多语言模板类
public class StringTemplate
{
    /// <summary>
    /// Shared table from key string to entry. It is created when the class is first used and filled
    /// only by Dic. Because it is static, every lookup from anywhere in the program reads the same
    /// objects, so changing a field on an entry returned by Lis, Tem or Dic changes it for all
    /// later callers. The default string comparer is used, so lookups are exact and case-sensitive:
    /// "1001" does not match " 1001" or "1001.0".
    /// </summary>
    protected static Dictionary<string, StringTemplate> msData = new Dictionary<string, StringTemplate>();
    /// <summary>
    /// Guard that makes the filling in Dic run once per process. It starts false and is switched to
    /// true at the top of the filling branch, before the first entry is added. Nothing in this
    /// class sets it back, so from then on Dic only returns the table as it stands.
    /// </summary>
    protected static bool msIsInit = false;
    
    /// <summary>
    /// Lookup key of the entry, always equal to the dictionary key it is stored under, because each
    /// block below adds the entry under its own key field. Every entry here uses a four-digit
    /// string, and the leading digit keeps related entries together in the numbering. Neither
    /// lookup searches by partial digits, though; see Lis.
    /// </summary>
    public string key;
    /// <summary>
    /// Chinese display text. It may contain composite-format placeholders such as {0} and {1}, an
    /// escaped line break, or full-width punctuation. This class stores the text as written and
    /// never formats, trims or splits it, so any substitution has to be done by whoever reads the
    /// entry.
    /// </summary>
    public string chinese;
    /// <summary>
    /// English display text. Every entry added in Dic sets it to the empty string, so a caller that
    /// reads this field gets "" rather than null for every key in the table.
    /// </summary>
    public string english;


    // 模糊匹配
    public static List<StringTemplate> Lis(params object[] keys)
    {
        // Makes sure the table is filled before it is searched. Without this call, a first use of
        // Lis before any call to Dic or Tem would scan an empty dictionary and return an empty
        // list.
        Dic();
        // Prefix built from the arguments: each argument's ToString() followed by a colon.
        // Lis(1001) builds "1001:", Lis("a", 2) builds "a:2:", and Lis() with no arguments leaves
        // the prefix empty. A null argument throws NullReferenceException at the ToString call,
        // before any entry is examined.
        string keyStr = "";
        foreach (var key in keys)
        {
            keyStr += key.ToString() + ":";
        }

        // Result list, always a new instance. It is empty, never null, when nothing matches, so
        // callers can iterate it without a null check. Since dictionary keys are unique, no entry
        // can appear in it twice.
        List<StringTemplate> list = new List<StringTemplate>();
        // Walks every entry in the table, so each call costs time in proportion to the table size.
        // Results come back in the dictionary's enumeration order. Dictionary does not promise
        // that this is the order in which entries were added, so callers that need a sequence by
        // key should sort the list themselves.
        foreach (var val in msData)
        {
            // A colon is appended to the stored key as well, so the prefix only matches on whole
            // colon-separated segments. Lis(1001) compares "1001:" with "1001:" and matches, but
            // Lis(10) builds "10:", which "1001:" does not start with, so a shorter number never
            // pulls in a numeric range. No key added in Dic contains a colon, so a call with two
            // or more arguments matches nothing. Lis() with no arguments matches every entry,
            // because every string starts with the empty string. Lis("") builds ":" and matches
            // nothing, since every key starts with a digit.
            if ((val.Key + ":").StartsWith(keyStr))
            {
                list.Add(val.Value);
            }
        }
        return list;
    }

    // 加载Dictionary
    public static Dictionary<string, StringTemplate> Dic()
    {
        // The filling runs only while the flag is still false. The long list below therefore
        // executes once, on the first call of Dic, Lis or Tem, and later calls skip straight to
        // the return.
        if (!msIsInit)
        {
            // The flag is raised before the first entry is added. A later call therefore returns
            // the table as it stands rather than starting the list over, which would make Add
            // throw on the first key already present.
            msIsInit = true;
            // One local is reused for every entry, but each block assigns it a freshly constructed
            // instance before setting fields, so every dictionary value is a separate object. If
            // the fields were set on t without that new instance, they would overwrite the entry
            // just added, and Add would store the same object twice.
            StringTemplate t;

            // 促销
            t = new StringTemplate();
            // Keys 1001 to 1081 form one unbroken run of short interface words, prompts and reward
            // messages. Each block follows the same steps: create, set the key, set both texts,
            // then add under the key field. The key field and the dictionary key therefore always
            // agree, which Tem and Lis rely on when they return the value for a dictionary key.
            t.key = "1001";
            t.chinese = "促销";
            // Every entry sets the English text to the empty string. A caller that chooses this
            // field by language shows nothing for these keys, rather than failing.
            t.english = "";
            // Dictionary.Add throws ArgumentException if the key is already present, so every key
            // in this method must be unique. The texts may repeat freely: 1024 and 1033 carry the
            // same text under different keys, and both are stored.
            msData.Add(t.key, t);
            
            // 菜谱
            t = new StringTemplate();
            t.key = "1002";
            t.chinese = "菜谱";
            t.english = "";
            msData.Add(t.key, t);
            
            // 客房
            t = new StringTemplate();
            t.key = "1003";
            t.chinese = "客房";
            t.english = "";
            msData.Add(t.key, t);
            
            // 经营
            t = new StringTemplate();
            t.key = "1004";
            t.chinese = "经营";
            t.english = "";
            msData.Add(t.key, t);
            
            // 恭喜获得
            t = new StringTemplate();
            t.key = "1005";
            t.chinese = "恭喜获得";
            t.english = "";
            msData.Add(t.key, t);
            
            // 谢谢！不用
            t = new StringTemplate();
            t.key = "1006";
            t.chinese = "谢谢！不用";
            t.english = "";
            msData.Add(t.key, t);
            
            // 促销（10分钟）
            t = new StringTemplate();
            // The digits inside this text are part of the display string and are not tied to any
            // value in this class. If the number it shows should change, the text has to be edited
            // by hand.
            t.key = "1007";
            t.chinese = "促销（10分钟）";
            t.english = "";
            msData.Add(t.key, t);
            
            // 合成
            t = new StringTemplate();
            t.key = "1008";
            t.chinese = "合成";
            t.english = "";
            msData.Add(t.key, t);
            
            // 普座
            t = new StringTemplate();
            t.key = "1009";
            t.chinese = "普座";
            t.english = "";
            msData.Add(t.key, t);
            
            // 雅座
            t = new StringTemplate();
            t.key = "1010";
            t.chinese = "雅座";
            t.english = "";
            msData.Add(t.key, t);
            
            // 标间
            t = new StringTemplate();
            t.key = "1011";
            t.chinese = "标间";
            t.english = "";
            msData.Add(t.key, t);
            
            // 雅间
            t = new StringTemplate();
            t.key = "1012";
            t.chinese = "雅间";
            t.english = "";
            msData.Add(t.key, t);
            
            // 后厨
            t = new StringTemplate();
            t.key = "1013";
            t.chinese = "后厨";
            t.english = "";
            msData.Add(t.key, t);
            
            // 升级
            t = new StringTemplate();
            t.key = "1014";
            t.chinese = "升级";
            t.english = "";
            msData.Add(t.key, t);
            
            // 进阶
            t = new StringTemplate();
            t.key = "1015";
            t.chinese = "进阶";
            t.english = "";
            msData.Add(t.key, t);
            
            // 购买
            t = new StringTemplate();
            t.key = "1016";
            t.chinese = "购买";
            t.english = "";
            msData.Add(t.key, t);
            
            // 雇佣小二
            t = new StringTemplate();
            t.key = "1017";
            t.chinese = "雇佣小二";
            t.english = "";
            msData.Add(t.key, t);
            
            // 出菜速度
            t = new StringTemplate();
            t.key = "1018";
            t.chinese = "出菜速度";
            t.english = "";
            msData.Add(t.key, t);
            
            // 退房
            t = new StringTemplate();
            t.key = "1019";
            t.chinese = "退房";
            t.english = "";
            msData.Add(t.key, t);
            
            // 任务
            t = new StringTemplate();
            t.key = "1020";
            t.chinese = "任务";
            t.english = "";
            msData.Add(t.key, t);
            
            // 日常
            t = new StringTemplate();
            t.key = "1021";
            // This text and the one at key 1022 contain an escaped line break between their two
            // characters, so a label that renders it shows them on two lines. A caller that
            // compares these texts with others, or measures their length, must allow for the extra
            // character.
            t.chinese = "日\n常";
            t.english = "";
            msData.Add(t.key, t);
            
            // 主线
            t = new StringTemplate();
            t.key = "1022";
            t.chinese = "主\n线";
            t.english = "";
            msData.Add(t.key, t);
            
            // 前往
            t = new StringTemplate();
            t.key = "1023";
            t.chinese = "前往";
            t.english = "";
            msData.Add(t.key, t);
            
            // 领取
            t = new StringTemplate();
            t.key = "1024";
            t.chinese = "领取";
            t.english = "";
            msData.Add(t.key, t);
            
            // 完成
            t = new StringTemplate();
            t.key = "1025";
            t.chinese = "完成";
            t.english = "";
            msData.Add(t.key, t);
            
            // 商铺
            t = new StringTemplate();
            t.key = "1026";
            t.chinese = "商铺";
            t.english = "";
            msData.Add(t.key, t);
            
            // 刷新时间：
            t = new StringTemplate();
            t.key = "1027";
            t.chinese = "刷新时间：";
            t.english = "";
            msData.Add(t.key, t);
            
            // 提示
            t = new StringTemplate();
            t.key = "1028";
            t.chinese = "提示";
            t.english = "";
            msData.Add(t.key, t);
            
            // 确定购买{0}X{1}
            t = new StringTemplate();
            t.key = "1029";
            // First entry with two placeholders, {0} and {1}; nothing in this class fills them. If
            // the text is passed to string.Format, that call needs at least two arguments, because
            // a placeholder index beyond the supplied arguments makes string.Format throw
            // FormatException.
            t.chinese = "确定购买{0}X{1}";
            t.english = "";
            msData.Add(t.key, t);
            
            // 花费
            t = new StringTemplate();
            t.key = "1030";
            t.chinese = "花费";
            t.english = "";
            msData.Add(t.key, t);
            
            // 取消
            t = new StringTemplate();
            t.key = "1031";
            t.chinese = "取消";
            t.english = "";
            msData.Add(t.key, t);
            
            // 确定
            t = new StringTemplate();
            t.key = "1032";
            t.chinese = "确定";
            t.english = "";
            msData.Add(t.key, t);
            
            // 领取
            t = new StringTemplate();
            // Same text as key 1024. The two are stored as separate objects, so editing the text
            // of one leaves the other unchanged.
            t.key = "1033";
            t.chinese = "领取";
            t.english = "";
            msData.Add(t.key, t);
            
            // 领取X2
            t = new StringTemplate();
            t.key = "1034";
            t.chinese = "领取X2";
            t.english = "";
            msData.Add(t.key, t);
            
            // 钱庄资助
            t = new StringTemplate();
            t.key = "1035";
            t.chinese = "钱庄资助";
            t.english = "";
            msData.Add(t.key, t);
            
            // 观看视频以获得钱庄的资助
            t = new StringTemplate();
            t.key = "1036";
            t.chinese = "观看视频以获得钱庄的资助";
            t.english = "";
            msData.Add(t.key, t);
            
            // 不了，多谢
            t = new StringTemplate();
            t.key = "1037";
            t.chinese = "不了，多谢";
            t.english = "";
            msData.Add(t.key, t);
            
            // 观看视频
            t = new StringTemplate();
            t.key = "1038";
            t.chinese = "观看视频";
            t.english = "";
            msData.Add(t.key, t);
            
            // 敲锣宣传
            t = new StringTemplate();
            t.key = "1039";
            t.chinese = "敲锣宣传";
            t.english = "";
            msData.Add(t.key, t);
            
            // 10分钟内铜币翻倍
            t = new StringTemplate();
            t.key = "1040";
            t.chinese = "10分钟内铜币翻倍";
            t.english = "";
            msData.Add(t.key, t);
            
            // 0
            t = new StringTemplate();
            t.key = "1041";
            // The stored text is the single digit 0, kept as a string like every other text.
            // Neither lookup treats a numeric-looking text differently from any other.
            t.chinese = "0";
            t.english = "";
            msData.Add(t.key, t);
            
            // 最大半个时辰
            t = new StringTemplate();
            t.key = "1042";
            t.chinese = "最大半个时辰";
            t.english = "";
            msData.Add(t.key, t);
            
            // 黄
            t = new StringTemplate();
            t.key = "1043";
            // Keys 1043 to 1046, and later 1052, each hold one character. They sit among
            // multi-word labels, so only their keys, not any field in the entry, group them.
            t.chinese = "黄";
            t.english = "";
            msData.Add(t.key, t);
            
            // 玄
            t = new StringTemplate();
            t.key = "1044";
            t.chinese = "玄";
            t.english = "";
            msData.Add(t.key, t);
            
            // 地
            t = new StringTemplate();
            t.key = "1045";
            t.chinese = "地";
            t.english = "";
            msData.Add(t.key, t);
            
            // 天
            t = new StringTemplate();
            t.key = "1046";
            t.chinese = "天";
            t.english = "";
            msData.Add(t.key, t);
            
            // 价格加成：{0}%
            t = new StringTemplate();
            t.key = "1047";
            // The percent sign after {0} is plain text to string.Format. Formatting this entry
            // with 15 therefore puts 15% where {0}% stands; only the brace pair is replaced. The
            // same holds for the entry at 1049.
            t.chinese = "价格加成：{0}%";
            t.english = "";
            msData.Add(t.key, t);
            
            // 小二数量：{0}
            t = new StringTemplate();
            t.key = "1048";
            t.chinese = "小二数量：{0}";
            t.english = "";
            msData.Add(t.key, t);
            
            // 出菜速度加成：{0}%
            t = new StringTemplate();
            t.key = "1049";
            t.chinese = "出菜速度加成：{0}%";
            t.english = "";
            msData.Add(t.key, t);
            
            // 材料：{0}
            t = new StringTemplate();
            t.key = "1050";
            t.chinese = "材料：{0}";
            t.english = "";
            msData.Add(t.key, t);
            
            // 食谱描述：{0}
            t = new StringTemplate();
            t.key = "1051";
            t.chinese = "食谱描述：{0}";
            t.english = "";
            msData.Add(t.key, t);
            
            // 极
            t = new StringTemplate();
            t.key = "1052";
            t.chinese = "极";
            t.english = "";
            msData.Add(t.key, t);
            
            // 送货数量
            t = new StringTemplate();
            t.key = "1053";
            t.chinese = "送货数量";
            t.english = "";
            msData.Add(t.key, t);
            
            // 送货数量提高
            t = new StringTemplate();
            t.key = "1054";
            t.chinese = "送货数量提高";
            t.english = "";
            msData.Add(t.key, t);
            
            // 空
            t = new StringTemplate();
            t.key = "1055";
            t.chinese = "空";
            t.english = "";
            msData.Add(t.key, t);
            
            // 未解锁
            t = new StringTemplate();
            t.key = "1056";
            t.chinese = "未解锁";
            t.english = "";
            msData.Add(t.key, t);
            
            // 厨房信息
            t = new StringTemplate();
            t.key = "1057";
            t.chinese = "厨房信息";
            t.english = "";
            msData.Add(t.key, t);
            
            // 食材信息
            t = new StringTemplate();
            t.key = "1058";
            t.chinese = "食材信息";
            t.english = "";
            msData.Add(t.key, t);
            
            // 无法制作
            t = new StringTemplate();
            t.key = "1059";
            t.chinese = "无法制作";
            t.english = "";
            msData.Add(t.key, t);
            
            // {0}级解锁
            t = new StringTemplate();
            // The placeholder opens the text. Formatting with 5 puts the 5 directly before the
            // rest of the text, with no space added, since the template contains none.
            t.key = "1060";
            t.chinese = "{0}级解锁";
            t.english = "";
            msData.Add(t.key, t);
            
            // 区域解锁
            t = new StringTemplate();
            t.key = "1061";
            t.chinese = "区域解锁";
            t.english = "";
            msData.Add(t.key, t);
            
            // 户部尚书
            t = new StringTemplate();
            t.key = "1062";
            t.chinese = "户部尚书";
            t.english = "";
            msData.Add(t.key, t);
            
            // 观看视频以获得户部尚书的元宝
            t = new StringTemplate();
            t.key = "1063";
            t.chinese = "观看视频以获得户部尚书的元宝";
            t.english = "";
            msData.Add(t.key, t);
            
            // 利润
            t = new StringTemplate();
            t.key = "1064";
            t.chinese = "利润";
            t.english = "";
            msData.Add(t.key, t);
            
            // 解锁
            t = new StringTemplate();
            t.key = "1065";
            t.chinese = "解锁";
            t.english = "";
            msData.Add(t.key, t);
            
            // 店铺等级需达到{0}级
            t = new StringTemplate();
            t.key = "1066";
            t.chinese = "店铺等级需达到{0}级";
            t.english = "";
            msData.Add(t.key, t);
            
            // 恭喜店家在{0}中获得{1}*{2}！
            t = new StringTemplate();
            t.key = "1067";
            // Three placeholders here, {0}, {1} and {2}, while 1079 below uses two and 1075 uses
            // two. The table records no argument count, so a caller formatting these has to supply
            // at least as many values as the highest index in the text plus one.
            t.chinese = "恭喜店家在{0}中获得{1}*{2}！";
            t.english = "";
            msData.Add(t.key, t);
            
            // 点击继续
            t = new StringTemplate();
            t.key = "1068";
            t.chinese = "点击继续";
            t.english = "";
            msData.Add(t.key, t);
            
            // 免费
            t = new StringTemplate();
            t.key = "1069";
            t.chinese = "免费";
            t.english = "";
            msData.Add(t.key, t);
            
            // 送货的车还没有到达，请耐心等待！
            t = new StringTemplate();
            t.key = "1070";
            t.chinese = "送货的车还没有到达，请耐心等待！";
            t.english = "";
            msData.Add(t.key, t);
            
            // 获得后随机获得一种食谱的残卷
            t = new StringTemplate();
            t.key = "1071";
            t.chinese = "获得后随机获得一种食谱的残卷";
            t.english = "";
            msData.Add(t.key, t);
            
            // 集齐{0}个残卷即可获得完整食谱
            t = new StringTemplate();
            t.key = "1072";
            t.chinese = "集齐{0}个残卷即可获得完整食谱";
            t.english = "";
            msData.Add(t.key, t);
            
            // 食材不足，无法给客人提供服务，请前往驿站取材！
            t = new StringTemplate();
            t.key = "1073";
            t.chinese = "食材不足，无法给客人提供服务，请前往驿站取材！";
            t.english = "";
            msData.Add(t.key, t);
            
            // 暂无空房，顾客遗憾离开！
            t = new StringTemplate();
            t.key = "1074";
            t.chinese = "暂无空房，顾客遗憾离开！";
            t.english = "";
            msData.Add(t.key, t);
            
            // {0}级解锁食材：{1}
            t = new StringTemplate();
            // Two placeholders in order: the first sits before the text, the second after the
            // full-width colon. Arguments are matched to placeholders by index, not by position in
            // the text, so swapping them changes the output.
            t.key = "1075";
            t.chinese = "{0}级解锁食材：{1}";
            t.english = "";
            msData.Add(t.key, t);
            
            // 铜币不足！
            t = new StringTemplate();
            t.key = "1076";
            t.chinese = "铜币不足！";
            t.english = "";
            msData.Add(t.key, t);
            
            // 元宝不足！
            t = new StringTemplate();
            t.key = "1077";
            t.chinese = "元宝不足！";
            t.english = "";
            msData.Add(t.key, t);
            
            // 跳过
            t = new StringTemplate();
            t.key = "1078";
            t.chinese = "跳过";
            t.english = "";
            msData.Add(t.key, t);
            
            // 恭喜店家在{0}中获得元宝*{1}
            t = new StringTemplate();
            t.key = "1079";
            t.chinese = "恭喜店家在{0}中获得元宝*{1}";
            t.english = "";
            msData.Add(t.key, t);
            
            // 获得元宝*{0}
            t = new StringTemplate();
            t.key = "1080";
            t.chinese = "获得元宝*{0}";
            t.english = "";
            msData.Add(t.key, t);
            
            // 获得铜币*{0}
            t = new StringTemplate();
            // Last entry of the first run. No key between 1082 and 2000 is stored, so Tem returns
            // null for any of them.
            t.key = "1081";
            t.chinese = "获得铜币*{0}";
            t.english = "";
            msData.Add(t.key, t);
            
            // 兽肉
            t = new StringTemplate();
            // Keys 2001 to 2007 hold seven short category names. The run then jumps to 2011: no
            // entry uses 2008, 2009 or 2010, so Tem(2008) returns null.
            t.key = "2001";
            t.chinese = "兽肉";
            t.english = "";
            msData.Add(t.key, t);
            
            // 家禽
            t = new StringTemplate();
            t.key = "2002";
            t.chinese = "家禽";
            t.english = "";
            msData.Add(t.key, t);
            
            // 河鲜
            t = new StringTemplate();
            t.key = "2003";
            t.chinese = "河鲜";
            t.english = "";
            msData.Add(t.key, t);
            
            // 米面
            t = new StringTemplate();
            t.key = "2004";
            t.chinese = "米面";
            t.english = "";
            msData.Add(t.key, t);
            
            // 蔬果
            t = new StringTemplate();
            t.key = "2005";
            t.chinese = "蔬果";
            t.english = "";
            msData.Add(t.key, t);
            
            // 蛋
            t = new StringTemplate();
            t.key = "2006";
            t.chinese = "蛋";
            t.english = "";
            msData.Add(t.key, t);
            
            // 乳
            t = new StringTemplate();
            t.key = "2007";
            t.chinese = "乳";
            t.english = "";
            msData.Add(t.key, t);
            
            // 多为牛肉、羊肉、猪肉、兔肉以及其他野兽的肉。
            t = new StringTemplate();
            // Keys 2011 to 2017 give one description for each of the seven names at 2001 to 2007,
            // in the same order, so each description key is its name key plus 10. For example,
            // 2001 pairs with 2011 and 2007 with 2017. Nothing in this class links the pairs; only
            // the numbering keeps them matched, so a name added without a description at plus 10
            // breaks the pattern.
            t.key = "2011";
            t.chinese = "多为牛肉、羊肉、猪肉、兔肉以及其他野兽的肉。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 多指鸡鸭鹅之类的家禽。
            t = new StringTemplate();
            t.key = "2012";
            t.chinese = "多指鸡鸭鹅之类的家禽。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 泛指螃蟹、虾以及鱼。
            t = new StringTemplate();
            t.key = "2013";
            t.chinese = "泛指螃蟹、虾以及鱼。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 各种稻米以及各种面粉。
            t = new StringTemplate();
            t.key = "2014";
            t.chinese = "各种稻米以及各种面粉。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 多指胡芹、秋葵以及崧之类的蔬菜。
            t = new StringTemplate();
            t.key = "2015";
            t.chinese = "多指胡芹、秋葵以及崧之类的蔬菜。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 鸡蛋、鸭蛋之类的家禽卵。
            t = new StringTemplate();
            t.key = "2016";
            t.chinese = "鸡蛋、鸭蛋之类的家禽卵。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 多指乳酪和鲜奶。
            t = new StringTemplate();
            t.key = "2017";
            t.chinese = "多指乳酪和鲜奶。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 可提升店铺等级
            t = new StringTemplate();
            // Keys 2018 to 2020 are three separate descriptions. They follow the category run but
            // do not pair with a name in the 2001 to 2007 range, since 2008 to 2010 are not
            // stored.
            t.key = "2018";
            t.chinese = "可提升店铺等级";
            t.english = "";
            msData.Add(t.key, t);
            
            // 当代最通用的货币
            t = new StringTemplate();
            t.key = "2019";
            t.chinese = "当代最通用的货币";
            t.english = "";
            msData.Add(t.key, t);
            
            // 当代富豪使用的货币
            t = new StringTemplate();
            t.key = "2020";
            t.chinese = "当代富豪使用的货币";
            t.english = "";
            msData.Add(t.key, t);
            
            // 普座·壹
            t = new StringTemplate();
            // Keys 2021 to 2040 number individual seats and rooms with a trailing ordinal. There
            // are eight of the first kind (2021 to 2028) and four of each of the other three kinds
            // (2029 to 2032, 2033 to 2036, 2037 to 2040). The kinds appear in the same order as
            // keys 1009 to 1012.
            t.key = "2021";
            t.chinese = "普座·壹";
            t.english = "";
            msData.Add(t.key, t);
            
            // 普座·贰
            t = new StringTemplate();
            t.key = "2022";
            t.chinese = "普座·贰";
            t.english = "";
            msData.Add(t.key, t);
            
            // 普座·叁
            t = new StringTemplate();
            t.key = "2023";
            t.chinese = "普座·叁";
            t.english = "";
            msData.Add(t.key, t);
            
            // 普座·肆
            t = new StringTemplate();
            t.key = "2024";
            t.chinese = "普座·肆";
            t.english = "";
            msData.Add(t.key, t);
            
            // 普座·伍
            t = new StringTemplate();
            t.key = "2025";
            t.chinese = "普座·伍";
            t.english = "";
            msData.Add(t.key, t);
            
            // 普座·陆
            t = new StringTemplate();
            t.key = "2026";
            t.chinese = "普座·陆";
            t.english = "";
            msData.Add(t.key, t);
            
            // 普座·柒
            t = new StringTemplate();
            t.key = "2027";
            t.chinese = "普座·柒";
            t.english = "";
            msData.Add(t.key, t);
            
            // 普座·捌
            t = new StringTemplate();
            t.key = "2028";
            t.chinese = "普座·捌";
            t.english = "";
            msData.Add(t.key, t);
            
            // 雅座·壹
            t = new StringTemplate();
            t.key = "2029";
            t.chinese = "雅座·壹";
            t.english = "";
            msData.Add(t.key, t);
            
            // 雅座·贰
            t = new StringTemplate();
            t.key = "2030";
            t.chinese = "雅座·贰";
            t.english = "";
            msData.Add(t.key, t);
            
            // 雅座·叁
            t = new StringTemplate();
            t.key = "2031";
            t.chinese = "雅座·叁";
            t.english = "";
            msData.Add(t.key, t);
            
            // 雅座·肆
            t = new StringTemplate();
            t.key = "2032";
            t.chinese = "雅座·肆";
            t.english = "";
            msData.Add(t.key, t);
            
            // 标间·壹
            t = new StringTemplate();
            t.key = "2033";
            t.chinese = "标间·壹";
            t.english = "";
            msData.Add(t.key, t);
            
            // 标间·贰
            t = new StringTemplate();
            t.key = "2034";
            t.chinese = "标间·贰";
            t.english = "";
            msData.Add(t.key, t);
            
            // 标间·叁
            t = new StringTemplate();
            t.key = "2035";
            t.chinese = "标间·叁";
            t.english = "";
            msData.Add(t.key, t);
            
            // 标间·肆
            t = new StringTemplate();
            t.key = "2036";
            t.chinese = "标间·肆";
            t.english = "";
            msData.Add(t.key, t);
            
            // 雅间·壹
            t = new StringTemplate();
            t.key = "2037";
            t.chinese = "雅间·壹";
            t.english = "";
            msData.Add(t.key, t);
            
            // 雅间·贰
            t = new StringTemplate();
            t.key = "2038";
            t.chinese = "雅间·贰";
            t.english = "";
            msData.Add(t.key, t);
            
            // 雅间·叁
            t = new StringTemplate();
            t.key = "2039";
            t.chinese = "雅间·叁";
            t.english = "";
            msData.Add(t.key, t);
            
            // 雅间·肆
            t = new StringTemplate();
            t.key = "2040";
            t.chinese = "雅间·肆";
            t.english = "";
            msData.Add(t.key, t);
            
            // 胡饼
            t = new StringTemplate();
            // Keys 3001 to 3060 hold sixty dish names in one unbroken run. The same names are
            // copied into the texts at 4016 to 4071, and some appear inside the descriptions at
            // 3501 to 3560.
            t.key = "3001";
            t.chinese = "胡饼";
            t.english = "";
            msData.Add(t.key, t);
            
            // 馎饦
            t = new StringTemplate();
            t.key = "3002";
            t.chinese = "馎饦";
            t.english = "";
            msData.Add(t.key, t);
            
            // 子推蒸饼
            t = new StringTemplate();
            t.key = "3003";
            t.chinese = "子推蒸饼";
            t.english = "";
            msData.Add(t.key, t);
            
            // 醋芹
            t = new StringTemplate();
            t.key = "3004";
            t.chinese = "醋芹";
            t.english = "";
            msData.Add(t.key, t);
            
            // 巨胜奴
            t = new StringTemplate();
            t.key = "3005";
            t.chinese = "巨胜奴";
            t.english = "";
            msData.Add(t.key, t);
            
            // 婆罗门清高面
            t = new StringTemplate();
            t.key = "3006";
            t.chinese = "婆罗门清高面";
            t.english = "";
            msData.Add(t.key, t);
            
            // 汉宫棋
            t = new StringTemplate();
            t.key = "3007";
            t.chinese = "汉宫棋";
            t.english = "";
            msData.Add(t.key, t);
            
            // 长生粥
            t = new StringTemplate();
            t.key = "3008";
            t.chinese = "长生粥";
            t.english = "";
            msData.Add(t.key, t);
            
            // 曼陀样夹饼
            t = new StringTemplate();
            t.key = "3009";
            t.chinese = "曼陀样夹饼";
            t.english = "";
            msData.Add(t.key, t);
            
            // 七返膏
            t = new StringTemplate();
            t.key = "3010";
            t.chinese = "七返膏";
            t.english = "";
            msData.Add(t.key, t);
            
            // 金铃炙
            t = new StringTemplate();
            t.key = "3011";
            t.chinese = "金铃炙";
            t.english = "";
            msData.Add(t.key, t);
            
            // 见风消
            t = new StringTemplate();
            t.key = "3012";
            t.chinese = "见风消";
            t.english = "";
            msData.Add(t.key, t);
            
            // 双拌方破饼
            t = new StringTemplate();
            t.key = "3013";
            t.chinese = "双拌方破饼";
            t.english = "";
            msData.Add(t.key, t);
            
            // 八方寒食
            t = new StringTemplate();
            t.key = "3014";
            t.chinese = "八方寒食";
            t.english = "";
            msData.Add(t.key, t);
            
            // 贵妃红
            t = new StringTemplate();
            t.key = "3015";
            t.chinese = "贵妃红";
            t.english = "";
            msData.Add(t.key, t);
            
            // 甜雪
            t = new StringTemplate();
            t.key = "3016";
            t.chinese = "甜雪";
            t.english = "";
            msData.Add(t.key, t);
            
            // 光明虾炙
            t = new StringTemplate();
            t.key = "3017";
            t.chinese = "光明虾炙";
            t.english = "";
            msData.Add(t.key, t);
            
            // 白龙臛
            t = new StringTemplate();
            t.key = "3018";
            t.chinese = "白龙臛";
            t.english = "";
            msData.Add(t.key, t);
            
            // 鸭花汤饼
            t = new StringTemplate();
            t.key = "3019";
            t.chinese = "鸭花汤饼";
            t.english = "";
            msData.Add(t.key, t);
            
            // 同心生结脯
            t = new StringTemplate();
            t.key = "3020";
            t.chinese = "同心生结脯";
            t.english = "";
            msData.Add(t.key, t);
            
            // 金银夹花
            t = new StringTemplate();
            t.key = "3021";
            t.chinese = "金银夹花";
            t.english = "";
            msData.Add(t.key, t);
            
            // 火焰盏口䭔
            t = new StringTemplate();
            t.key = "3022";
            // The last character of this name also appears in the texts at 3522 and 4033. These
            // copies are separate literals, so editing one does not update the others.
            t.chinese = "火焰盏口䭔";
            t.english = "";
            msData.Add(t.key, t);
            
            // 冷蟾儿羹
            t = new StringTemplate();
            t.key = "3023";
            t.chinese = "冷蟾儿羹";
            t.english = "";
            msData.Add(t.key, t);
            
            // 唐安餤
            t = new StringTemplate();
            t.key = "3024";
            t.chinese = "唐安餤";
            t.english = "";
            msData.Add(t.key, t);
            
            // 玉露团
            t = new StringTemplate();
            t.key = "3025";
            t.chinese = "玉露团";
            t.english = "";
            msData.Add(t.key, t);
            
            // 天花饆饠
            t = new StringTemplate();
            t.key = "3026";
            t.chinese = "天花饆饠";
            t.english = "";
            msData.Add(t.key, t);
            
            // 赐绯含香
            t = new StringTemplate();
            t.key = "3027";
            t.chinese = "赐绯含香";
            t.english = "";
            msData.Add(t.key, t);
            
            // 箸头春
            t = new StringTemplate();
            t.key = "3028";
            t.chinese = "箸头春";
            t.english = "";
            msData.Add(t.key, t);
            
            // 过门香
            t = new StringTemplate();
            t.key = "3029";
            t.chinese = "过门香";
            t.english = "";
            msData.Add(t.key, t);
            
            // 单笼金乳酥
            t = new StringTemplate();
            t.key = "3030";
            t.chinese = "单笼金乳酥";
            t.english = "";
            msData.Add(t.key, t);
            
            // 羊皮花丝
            t = new StringTemplate();
            t.key = "3031";
            t.chinese = "羊皮花丝";
            t.english = "";
            msData.Add(t.key, t);
            
            // 金栗
            t = new StringTemplate();
            t.key = "3032";
            t.chinese = "金栗";
            t.english = "";
            msData.Add(t.key, t);
            
            // 小天酥
            t = new StringTemplate();
            t.key = "3033";
            t.chinese = "小天酥";
            t.english = "";
            msData.Add(t.key, t);
            
            // 丁子香淋脍
            t = new StringTemplate();
            t.key = "3034";
            t.chinese = "丁子香淋脍";
            t.english = "";
            msData.Add(t.key, t);
            
            // 葱醋鸡
            t = new StringTemplate();
            t.key = "3035";
            t.chinese = "葱醋鸡";
            t.english = "";
            msData.Add(t.key, t);
            
            // 吴兴连带鲊
            t = new StringTemplate();
            t.key = "3036";
            t.chinese = "吴兴连带鲊";
            t.english = "";
            msData.Add(t.key, t);
            
            // 汤浴绣丸
            t = new StringTemplate();
            t.key = "3037";
            t.chinese = "汤浴绣丸";
            t.english = "";
            msData.Add(t.key, t);
            
            // 通花软牛肠
            t = new StringTemplate();
            t.key = "3038";
            t.chinese = "通花软牛肠";
            t.english = "";
            msData.Add(t.key, t);
            
            // 雪婴儿
            t = new StringTemplate();
            t.key = "3039";
            t.chinese = "雪婴儿";
            t.english = "";
            msData.Add(t.key, t);
            
            // 仙人脔
            t = new StringTemplate();
            t.key = "3040";
            t.chinese = "仙人脔";
            t.english = "";
            msData.Add(t.key, t);
            
            // 水晶龙凤糕
            t = new StringTemplate();
            t.key = "3041";
            t.chinese = "水晶龙凤糕";
            t.english = "";
            msData.Add(t.key, t);
            
            // 卯羹
            t = new StringTemplate();
            t.key = "3042";
            t.chinese = "卯羹";
            t.english = "";
            msData.Add(t.key, t);
            
            // 格食
            t = new StringTemplate();
            t.key = "3043";
            t.chinese = "格食";
            t.english = "";
            msData.Add(t.key, t);
            
            // 缠花云梦肉
            t = new StringTemplate();
            t.key = "3044";
            t.chinese = "缠花云梦肉";
            t.english = "";
            msData.Add(t.key, t);
            
            // 升平炙
            t = new StringTemplate();
            t.key = "3045";
            t.chinese = "升平炙";
            t.english = "";
            msData.Add(t.key, t);
            
            // 八仙盘
            t = new StringTemplate();
            t.key = "3046";
            t.chinese = "八仙盘";
            t.english = "";
            msData.Add(t.key, t);
            
            // 西江料
            t = new StringTemplate();
            t.key = "3047";
            t.chinese = "西江料";
            t.english = "";
            msData.Add(t.key, t);
            
            // 分装蒸腊熊
            t = new StringTemplate();
            t.key = "3048";
            t.chinese = "分装蒸腊熊";
            t.english = "";
            msData.Add(t.key, t);
            
            // 清凉臛
            t = new StringTemplate();
            t.key = "3049";
            t.chinese = "清凉臛";
            t.english = "";
            msData.Add(t.key, t);
            
            // 水炼犊
            t = new StringTemplate();
            t.key = "3050";
            t.chinese = "水炼犊";
            t.english = "";
            msData.Add(t.key, t);
            
            // 逡巡酱鱼
            t = new StringTemplate();
            t.key = "3051";
            t.chinese = "逡巡酱鱼";
            t.english = "";
            msData.Add(t.key, t);
            
            // 乳酿鱼
            t = new StringTemplate();
            t.key = "3052";
            t.chinese = "乳酿鱼";
            t.english = "";
            msData.Add(t.key, t);
            
            // 御皇王母饭
            t = new StringTemplate();
            t.key = "3053";
            t.chinese = "御皇王母饭";
            t.english = "";
            msData.Add(t.key, t);
            
            // 生进二十四气馄饨
            t = new StringTemplate();
            t.key = "3054";
            t.chinese = "生进二十四气馄饨";
            t.english = "";
            msData.Add(t.key, t);
            
            // 红羊枝杖
            t = new StringTemplate();
            t.key = "3055";
            t.chinese = "红羊枝杖";
            t.english = "";
            msData.Add(t.key, t);
            
            // 五生盘
            t = new StringTemplate();
            t.key = "3056";
            t.chinese = "五生盘";
            t.english = "";
            msData.Add(t.key, t);
            
            // 暖寒花酿驴
            t = new StringTemplate();
            t.key = "3057";
            t.chinese = "暖寒花酿驴";
            t.english = "";
            msData.Add(t.key, t);
            
            // 凤凰胎
            t = new StringTemplate();
            t.key = "3058";
            t.chinese = "凤凰胎";
            t.english = "";
            msData.Add(t.key, t);
            
            // 遍地锦装
            t = new StringTemplate();
            t.key = "3059";
            t.chinese = "遍地锦装";
            t.english = "";
            msData.Add(t.key, t);
            
            // 素蒸音声部
            t = new StringTemplate();
            t.key = "3060";
            t.chinese = "素蒸音声部";
            t.english = "";
            msData.Add(t.key, t);
            
            // 胡饼就是馕。汉代控制西域后，引进芝麻，胡桃，为饼类制作增添了新辅料，这时便出现了以胡桃仁为馅的圆形饼也被称为“胡饼”。
            t = new StringTemplate();
            // Keys 3501 to 3560 hold dish descriptions aligned with the names by their last two
            // digits. 3501 describes the dish at 3001, 3541 names the dish stored at 3041, and
            // 3560 matches 3060, so a description key is its dish key plus 500. These are the
            // longest texts in the table, and none of them contains a placeholder.
            t.key = "3501";
            // The quotation marks inside this text are full-width characters, not the ASCII double
            // quote, so they need no escaping. Plain double quotes in their place would end the
            // string literal early and the line would not compile.
            t.chinese = "胡饼就是馕。汉代控制西域后，引进芝麻，胡桃，为饼类制作增添了新辅料，这时便出现了以胡桃仁为馅的圆形饼也被称为“胡饼”。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 面片扯成拇指大小，水煮加调料，是唐人比较常见的主食
            t = new StringTemplate();
            t.key = "3502";
            t.chinese = "面片扯成拇指大小，水煮加调料，是唐人比较常见的主食";
            t.english = "";
            msData.Add(t.key, t);
            
            // 面，其实就是馒头
            t = new StringTemplate();
            t.key = "3503";
            t.chinese = "面，其实就是馒头";
            t.english = "";
            msData.Add(t.key, t);
            
            // 醋渍芹菜
            t = new StringTemplate();
            t.key = "3504";
            t.chinese = "醋渍芹菜";
            t.english = "";
            msData.Add(t.key, t);
            
            // 用蜂蜜、酥油和面，加黑芝麻的炸制点心，蜜制馓子或芝麻酥蜜麻花。寒具之松脆爽口，大嚼的声响“惊动十里人”
            t = new StringTemplate();
            t.key = "3505";
            t.chinese = "用蜂蜜、酥油和面，加黑芝麻的炸制点心，蜜制馓子或芝麻酥蜜麻花。寒具之松脆爽口，大嚼的声响“惊动十里人”";
            t.english = "";
            msData.Add(t.key, t);
            
            // 就是我们现在的发糕，或者蒸得特别松软的大馒头一类
            t = new StringTemplate();
            t.key = "3506";
            t.chinese = "就是我们现在的发糕，或者蒸得特别松软的大馒头一类";
            t.english = "";
            msData.Add(t.key, t);
            
            // 钱币大小、棋子状的印花煮制面点。脑补现在的宝宝辅食面片
            t = new StringTemplate();
            t.key = "3507";
            t.chinese = "钱币大小、棋子状的印花煮制面点。脑补现在的宝宝辅食面片";
            t.english = "";
            msData.Add(t.key, t);
            
            // 稀有进贡食材，熬制成符合中国人饮食习惯的粥
            t = new StringTemplate();
            t.key = "3508";
            t.chinese = "稀有进贡食材，熬制成符合中国人饮食习惯的粥";
            t.english = "";
            msData.Add(t.key, t);
            
            // 曼陀罗花形状的夹心烤饼
            t = new StringTemplate();
            t.key = "3509";
            t.chinese = "曼陀罗花形状的夹心烤饼";
            t.english = "";
            msData.Add(t.key, t);
            
            // 圆形花式糕点，制作时七次折卷。要么是卷式的，要么是千层糕式的，陶谷也只能揣测“恐怕是糕点”
            t = new StringTemplate();
            t.key = "3510";
            t.chinese = "圆形花式糕点，制作时七次折卷。要么是卷式的，要么是千层糕式的，陶谷也只能揣测“恐怕是糕点”";
            t.english = "";
            msData.Add(t.key, t);
            
            // 鸡蛋和以酥油炸成金铃形状的点心
            t = new StringTemplate();
            t.key = "3511";
            t.chinese = "鸡蛋和以酥油炸成金铃形状的点心";
            t.english = "";
            msData.Add(t.key, t);
            
            // 其型玲珑剔透，表皮膨松起泡，薄如蝉翼，色泽乳白，其味醇香，酥松润滑，入口即化。
            t = new StringTemplate();
            t.key = "3512";
            t.chinese = "其型玲珑剔透，表皮膨松起泡，薄如蝉翼，色泽乳白，其味醇香，酥松润滑，入口即化。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 两种原料掺混制成的花形饼食。
            t = new StringTemplate();
            t.key = "3513";
            t.chinese = "两种原料掺混制成的花形饼食。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 用模子印制的多边形糕点
            t = new StringTemplate();
            t.key = "3514";
            t.chinese = "用模子印制的多边形糕点";
            t.english = "";
            msData.Add(t.key, t);
            
            // 多种口味的红色酥性点心
            t = new StringTemplate();
            t.key = "3515";
            t.chinese = "多种口味的红色酥性点心";
            t.english = "";
            msData.Add(t.key, t);
            
            // 加入蜂蜜烙炙成松脆的甜饼，口感如雪，入口即化
            t = new StringTemplate();
            t.key = "3516";
            t.chinese = "加入蜂蜜烙炙成松脆的甜饼，口感如雪，入口即化";
            t.english = "";
            msData.Add(t.key, t);
            
            // 烤大虾，要求品相明亮剔透
            t = new StringTemplate();
            t.key = "3517";
            t.chinese = "烤大虾，要求品相明亮剔透";
            t.english = "";
            msData.Add(t.key, t);
            
            // 鳜鱼肉羹
            t = new StringTemplate();
            t.key = "3518";
            t.chinese = "鳜鱼肉羹";
            t.english = "";
            msData.Add(t.key, t);
            
            // 面揉搓到拇指粗细，二寸一断，以手法迅速做成薄片下锅。这门食物的制法利落，别具观赏性，因此特意使庖厨登堂表演，现做现尝。
            t = new StringTemplate();
            t.key = "3519";
            t.chinese = "面揉搓到拇指粗细，二寸一断，以手法迅速做成薄片下锅。这门食物的制法利落，别具观赏性，因此特意使庖厨登堂表演，现做现尝。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 又是考校刀工的花式，生肉片成长索，打同心结，风干成肉脯。
            t = new StringTemplate();
            t.key = "3520";
            t.chinese = "又是考校刀工的花式，生肉片成长索，打同心结，风干成肉脯。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 蟹黄蟹肉卷
            t = new StringTemplate();
            t.key = "3521";
            t.chinese = "蟹黄蟹肉卷";
            t.english = "";
            msData.Add(t.key, t);
            
            // “䭔”，就是现在的煎堆 / 麻球。
            t = new StringTemplate();
            t.key = "3522";
            t.chinese = "“䭔”，就是现在的煎堆 / 麻球。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 蛤蜊羹
            t = new StringTemplate();
            t.key = "3523";
            t.chinese = "蛤蜊羹";
            t.english = "";
            msData.Add(t.key, t);
            
            // 唐安县特产的小吃
            t = new StringTemplate();
            t.key = "3524";
            t.chinese = "唐安县特产的小吃";
            t.english = "";
            msData.Add(t.key, t);
            
            // 奶酥雕花的点心
            t = new StringTemplate();
            t.key = "3525";
            t.chinese = "奶酥雕花的点心";
            t.english = "";
            msData.Add(t.key, t);
            
            // 野生天花蕈向来被奉为珍馐，味道原已奇鲜，加上九制九炼，恍若不似人间烟火。
            t = new StringTemplate();
            t.key = "3526";
            t.chinese = "野生天花蕈向来被奉为珍馐，味道原已奇鲜，加上九制九炼，恍若不似人间烟火。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 裹着特殊香料馅儿的红色粽子，吃时以蜂蜜浇淋。
            t = new StringTemplate();
            t.key = "3527";
            t.chinese = "裹着特殊香料馅儿的红色粽子，吃时以蜂蜜浇淋。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 筷子头大小的煎或烤鹌鹑肉丁
            t = new StringTemplate();
            t.key = "3528";
            t.chinese = "筷子头大小的煎或烤鹌鹑肉丁";
            t.english = "";
            msData.Add(t.key, t);
            
            // “薄”字取少、“群”字取多，各种精选食材，每种取少许，入沸油煎炸，其香气之郁，破门而出
            t = new StringTemplate();
            t.key = "3529";
            t.chinese = "“薄”字取少、“群”字取多，各种精选食材，每种取少许，入沸油煎炸，其香气之郁，破门而出";
            t.english = "";
            msData.Add(t.key, t);
            
            // 纯乳蒸就，每块占一只笼屉，色作金黄
            t = new StringTemplate();
            t.key = "3530";
            t.chinese = "纯乳蒸就，每块占一只笼屉，色作金黄";
            t.english = "";
            msData.Add(t.key, t);
            
            // 以极细的刀工将羊肚（百叶）切成尺长细丝
            t = new StringTemplate();
            t.key = "3531";
            t.chinese = "以极细的刀工将羊肚（百叶）切成尺长细丝";
            t.english = "";
            msData.Add(t.key, t);
            
            // 鱼子打成泥，做成栗子大小，烹调成品色泽金黄，估计又是烤或者煎出来的，鱼子入油煎熟时的那股浓香……已经把持不住了啊
            t = new StringTemplate();
            t.key = "3532";
            // The run of full-width dots near the end is ordinary text, stored and returned as
            // written.
            t.chinese = "鱼子打成泥，做成栗子大小，烹调成品色泽金黄，估计又是烤或者煎出来的，鱼子入油煎熟时的那股浓香……已经把持不住了啊";
            t.english = "";
            msData.Add(t.key, t);
            
            // 鸡肉鹿肉末粥，既然叫酥，可能熬粥时也加奶。
            t = new StringTemplate();
            t.key = "3533";
            t.chinese = "鸡肉鹿肉末粥，既然叫酥，可能熬粥时也加奶。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 腊别，一说“醋别”。腊讲成腌肉，醋解释成蘸醋吃。鱼干或肉脯淋丁香油，脑补一下蘸醋吃仿佛也挺好吃的。
            t = new StringTemplate();
            t.key = "3534";
            t.chinese = "腊别，一说“醋别”。腊讲成腌肉，醋解释成蘸醋吃。鱼干或肉脯淋丁香油，脑补一下蘸醋吃仿佛也挺好吃的。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 易之为大铁笼，置鹅鸭于其内，当中取起炭火，铜盆贮五味汁，鹅鸭绕火走，渴即饮汁，火炙痛即回，表里皆熟，毛落尽，肉赤烘烘乃死。
            t = new StringTemplate();
            t.key = "3535";
            t.chinese = "易之为大铁笼，置鹅鸭于其内，当中取起炭火，铜盆贮五味汁，鹅鸭绕火走，渴即饮汁，火炙痛即回，表里皆熟，毛落尽，肉赤烘烘乃死。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 炒熟的糯稻米研磨成粉，将肉、鱼等与米粉混合，加入盐、米酒保鲜提味，装坛密封，坛口朝下，酝酿一年后，美味端上餐桌。
            t = new StringTemplate();
            t.key = "3536";
            t.chinese = "炒熟的糯稻米研磨成粉，将肉、鱼等与米粉混合，加入盐、米酒保鲜提味，装坛密封，坛口朝下，酝酿一年后，美味端上餐桌。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 羊羔大骨的鲜嫩骨髓，拌入其他佐料、辅料，塞进牛肠烹熟，筋道而满口浓香
            t = new StringTemplate();
            t.key = "3537";
            t.chinese = "羊羔大骨的鲜嫩骨髓，拌入其他佐料、辅料，塞进牛肠烹熟，筋道而满口浓香";
            t.english = "";
            msData.Add(t.key, t);
            
            // 肉糜打入鸡蛋，做成丸子，浇汁
            t = new StringTemplate();
            t.key = "3538";
            t.chinese = "肉糜打入鸡蛋，做成丸子，浇汁";
            t.english = "";
            msData.Add(t.key, t);
            
            // 青蛙去皮剔骨，粘裹精研细磨的豆粉煎到雪白粉嫩，如同婴儿
            t = new StringTemplate();
            t.key = "3539";
            t.chinese = "青蛙去皮剔骨，粘裹精研细磨的豆粉煎到雪白粉嫩，如同婴儿";
            t.english = "";
            msData.Add(t.key, t);
            
            // 鲜奶炖鸡块
            t = new StringTemplate();
            t.key = "3540";
            t.chinese = "鲜奶炖鸡块";
            t.english = "";
            msData.Add(t.key, t);
            
            // 糯米粉枣糕。用当年新产的糯米，经过浸泡、研磨、搡捣，分子重新组合，口感也得到改善。这道水晶龙凤糕，要上屉蒸到糕体破裂成花才够火候。
            t = new StringTemplate();
            t.key = "3541";
            t.chinese = "糯米粉枣糕。用当年新产的糯米，经过浸泡、研磨、搡捣，分子重新组合，口感也得到改善。这道水晶龙凤糕，要上屉蒸到糕体破裂成花才够火候。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 卯就是兔，兔肉汤
            t = new StringTemplate();
            t.key = "3542";
            t.chinese = "卯就是兔，兔肉汤";
            t.english = "";
            msData.Add(t.key, t);
            
            // 全羊切碎糊豆粉煎烤。
            t = new StringTemplate();
            t.key = "3543";
            t.chinese = "全羊切碎糊豆粉煎烤。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 卷镇，是一门传承千年的肉食制作技法。香濡筋道的肉皮，包卷着各色荤素食材。重物压制成型，切薄片上桌，以云梦形容肉纹理盘曲状。
            t = new StringTemplate();
            t.key = "3544";
            t.chinese = "卷镇，是一门传承千年的肉食制作技法。香濡筋道的肉皮，包卷着各色荤素食材。重物压制成型，切薄片上桌，以云梦形容肉纹理盘曲状。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 烤羊舌和烤鹿舌三百条。农耕时代，有几朝律例明文规定杀牛违法，宋以前的史料记载中，吃鹿比吃牛似乎更普遍些。
            t = new StringTemplate();
            t.key = "3545";
            t.chinese = "烤羊舌和烤鹿舌三百条。农耕时代，有几朝律例明文规定杀牛违法，宋以前的史料记载中，吃鹿比吃牛似乎更普遍些。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 全鹅剔骨后分装八份的拼盘。
            t = new StringTemplate();
            t.key = "3546";
            t.chinese = "全鹅剔骨后分装八份的拼盘。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 将这种猪逮住杀了，取其蹄髈肉剁泥，制成肉丸，蒸。
            t = new StringTemplate();
            t.key = "3547";
            t.chinese = "将这种猪逮住杀了，取其蹄髈肉剁泥，制成肉丸，蒸。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 冬眠中的熊会在背部囤积脂肪，称熊白，夏天捕杀的熊就得不到这层厚脂。为长期贮存，将熊白腌制熏烤，取食时蒸熟。
            t = new StringTemplate();
            t.key = "3548";
            t.chinese = "冬眠中的熊会在背部囤积脂肪，称熊白，夏天捕杀的熊就得不到这层厚脂。为长期贮存，将熊白腌制熏烤，取食时蒸熟。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 狸肉的肉羹，放冷凝成的肉冻。
            t = new StringTemplate();
            t.key = "3549";
            t.chinese = "狸肉的肉羹，放冷凝成的肉冻。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 清炖小牛犊，讲究火候使足。
            t = new StringTemplate();
            t.key = "3550";
            t.chinese = "清炖小牛犊，讲究火候使足。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 涂抹酱的鱼放进烤羊里。还有一种断句，逡巡酱（鱼羊体），那就是鱼肉羊肉打成泥，调和成的一道肉酱。
            t = new StringTemplate();
            t.key = "3551";
            t.chinese = "涂抹酱的鱼放进烤羊里。还有一种断句，逡巡酱（鱼羊体），那就是鱼肉羊肉打成泥，调和成的一道肉酱。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 乳酪塞进整鱼。“酿”是将材料塞进主料的烹法，比如酿豆腐、酿茄子。
            t = new StringTemplate();
            t.key = "3552";
            t.chinese = "乳酪塞进整鱼。“酿”是将材料塞进主料的烹法，比如酿豆腐、酿茄子。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 偏缕是肉丝，印脂是鸡蛋，类似于今煲仔饭。
            t = new StringTemplate();
            t.key = "3553";
            t.chinese = "偏缕是肉丝，印脂是鸡蛋，类似于今煲仔饭。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 取二十四节气，花形、馅料各异的二十四种馄饨。二十四色，二十四味，只这一道菜就要庖厨费尽心思
            t = new StringTemplate();
            t.key = "3554";
            t.chinese = "取二十四节气，花形、馅料各异的二十四种馄饨。二十四色，二十四味，只这一道菜就要庖厨费尽心思";
            t.english = "";
            msData.Add(t.key, t);
            
            // 烤全羊
            t = new StringTemplate();
            t.key = "3555";
            t.chinese = "烤全羊";
            t.english = "";
            msData.Add(t.key, t);
            
            // 取羊、猪、牛、熊、鹿生肉切片的花色拼盘。
            t = new StringTemplate();
            t.key = "3556";
            t.chinese = "取羊、猪、牛、熊、鹿生肉切片的花色拼盘。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 绍兴花雕酒蒸驴肉，要求时辰长，将肉蒸烂。韦巨源迁左仆射是当年春季，李显下榻韦府时大概正值乍暖还寒时候，这道菜有驱寒暖身之功。
            t = new StringTemplate();
            t.key = "3557";
            t.chinese = "绍兴花雕酒蒸驴肉，要求时辰长，将肉蒸烂。韦巨源迁左仆射是当年春季，李显下榻韦府时大概正值乍暖还寒时候，这道菜有驱寒暖身之功。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 鱼白是鱼的精巢，既然叫“杂治”，这道菜就不止鱼白。如今客家菜有一味“凤凰投胎”，是鸡包进猪肚，塞入各种调料煲两小时，捞出斩块再煮片刻。
            t = new StringTemplate();
            t.key = "3558";
            t.chinese = "鱼白是鱼的精巢，既然叫“杂治”，这道菜就不止鱼白。如今客家菜有一味“凤凰投胎”，是鸡包进猪肚，塞入各种调料煲两小时，捞出斩块再煮片刻。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 羊油、鸭蛋黄烧甲鱼。
            t = new StringTemplate();
            t.key = "3559";
            t.chinese = "羊油、鸭蛋黄烧甲鱼。";
            t.english = "";
            msData.Add(t.key, t);
            
            // 音声部就是乐师，素蒸，将果蔬雕成乐师佣，上锅蒸熟——能吃的手办
            t = new StringTemplate();
            t.key = "3560";
            t.chinese = "音声部就是乐师，素蒸，将果蔬雕成乐师佣，上锅蒸熟——能吃的手办";
            t.english = "";
            msData.Add(t.key, t);
            
            // 经验
            t = new StringTemplate();
            // Keys 4001 to 4011 form a separate run of item names. 4004 to 4010 repeat the
            // category texts of 2001 to 2007 under new keys, except 4008, whose text differs from
            // 2005. The two ranges are independent entries, so editing one run leaves the other as
            // it was.
            t.key = "4001";
            t.chinese = "经验";
            t.english = "";
            msData.Add(t.key, t);
            
            // 铜钱
            t = new StringTemplate();
            t.key = "4002";
            t.chinese = "铜钱";
            t.english = "";
            msData.Add(t.key, t);
            
            // 元宝
            t = new StringTemplate();
            t.key = "4003";
            t.chinese = "元宝";
            t.english = "";
            msData.Add(t.key, t);
            
            // 兽肉
            t = new StringTemplate();
            t.key = "4004";
            t.chinese = "兽肉";
            t.english = "";
            msData.Add(t.key, t);
            
            // 家禽
            t = new StringTemplate();
            t.key = "4005";
            t.chinese = "家禽";
            t.english = "";
            msData.Add(t.key, t);
            
            // 河鲜
            t = new StringTemplate();
            t.key = "4006";
            t.chinese = "河鲜";
            t.english = "";
            msData.Add(t.key, t);
            
            // 米面
            t = new StringTemplate();
            t.key = "4007";
            t.chinese = "米面";
            t.english = "";
            msData.Add(t.key, t);
            
            // 蔬菜
            t = new StringTemplate();
            t.key = "4008";
            t.chinese = "蔬菜";
            t.english = "";
            msData.Add(t.key, t);
            
            // 蛋
            t = new StringTemplate();
            t.key = "4009";
            t.chinese = "蛋";
            t.english = "";
            msData.Add(t.key, t);
            
            // 乳
            t = new StringTemplate();
            t.key = "4010";
            t.chinese = "乳";
            t.english = "";
            msData.Add(t.key, t);
            
            // 神秘残卷
            t = new StringTemplate();
            // After 4011 the keys jump to 4016. Nothing is stored under 4012 to 4015, so Tem
            // returns null for those, and Lis with any of them returns an empty list.
            t.key = "4011";
            t.chinese = "神秘残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【巨胜奴】·残卷
            t = new StringTemplate();
            // Keys 4016 to 4071 name one fragment item per dish, wrapping the dish name from the
            // 3xxx run in brackets. The offset is fixed at 1011: 4016 carries the name stored at
            // 3005, 4033 the name at 3022, and 4071 the name at 3060. The first four dishes, 3001
            // to 3004, therefore have no fragment entry. Each name is copied into the text rather
            // than looked up, so renaming a dish at its 30xx key leaves the old name here.
            t.key = "4016";
            t.chinese = "【巨胜奴】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【婆罗门清高面】·残卷
            t = new StringTemplate();
            t.key = "4017";
            t.chinese = "【婆罗门清高面】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【汉宫棋】·残卷
            t = new StringTemplate();
            t.key = "4018";
            t.chinese = "【汉宫棋】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【长生粥】·残卷
            t = new StringTemplate();
            t.key = "4019";
            t.chinese = "【长生粥】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【曼陀样夹饼】·残卷
            t = new StringTemplate();
            t.key = "4020";
            t.chinese = "【曼陀样夹饼】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【七返膏】·残卷
            t = new StringTemplate();
            t.key = "4021";
            t.chinese = "【七返膏】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【金铃炙】·残卷
            t = new StringTemplate();
            t.key = "4022";
            t.chinese = "【金铃炙】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【见风消】·残卷
            t = new StringTemplate();
            t.key = "4023";
            t.chinese = "【见风消】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【双拌方破饼】·残卷
            t = new StringTemplate();
            t.key = "4024";
            t.chinese = "【双拌方破饼】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【八方寒食】·残卷
            t = new StringTemplate();
            t.key = "4025";
            t.chinese = "【八方寒食】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【贵妃红】·残卷
            t = new StringTemplate();
            t.key = "4026";
            t.chinese = "【贵妃红】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【甜雪】·残卷
            t = new StringTemplate();
            t.key = "4027";
            t.chinese = "【甜雪】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【光明虾炙】·残卷
            t = new StringTemplate();
            t.key = "4028";
            t.chinese = "【光明虾炙】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【白龙臛】·残卷
            t = new StringTemplate();
            t.key = "4029";
            t.chinese = "【白龙臛】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【鸭花汤饼】·残卷
            t = new StringTemplate();
            t.key = "4030";
            t.chinese = "【鸭花汤饼】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【同心生结脯】·残卷
            t = new StringTemplate();
            t.key = "4031";
            t.chinese = "【同心生结脯】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【金银夹花】·残卷
            t = new StringTemplate();
            t.key = "4032";
            t.chinese = "【金银夹花】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【火焰盏口䭔】·残卷
            t = new StringTemplate();
            t.key = "4033";
            t.chinese = "【火焰盏口䭔】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【冷蟾儿羹】·残卷
            t = new StringTemplate();
            t.key = "4034";
            t.chinese = "【冷蟾儿羹】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【唐安餤】·残卷
            t = new StringTemplate();
            t.key = "4035";
            t.chinese = "【唐安餤】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【玉露团】·残卷
            t = new StringTemplate();
            t.key = "4036";
            t.chinese = "【玉露团】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【天花饆饠】·残卷
            t = new StringTemplate();
            t.key = "4037";
            t.chinese = "【天花饆饠】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【赐绯含香】·残卷
            t = new StringTemplate();
            t.key = "4038";
            t.chinese = "【赐绯含香】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【箸头春】·残卷
            t = new StringTemplate();
            t.key = "4039";
            t.chinese = "【箸头春】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【过门香】·残卷
            t = new StringTemplate();
            t.key = "4040";
            t.chinese = "【过门香】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【单笼金乳酥】·残卷
            t = new StringTemplate();
            t.key = "4041";
            t.chinese = "【单笼金乳酥】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【羊皮花丝】·残卷
            t = new StringTemplate();
            t.key = "4042";
            t.chinese = "【羊皮花丝】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【金栗】·残卷
            t = new StringTemplate();
            t.key = "4043";
            t.chinese = "【金栗】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【小天酥】·残卷
            t = new StringTemplate();
            t.key = "4044";
            t.chinese = "【小天酥】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【丁子香淋脍】·残卷
            t = new StringTemplate();
            t.key = "4045";
            t.chinese = "【丁子香淋脍】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【葱醋鸡】·残卷
            t = new StringTemplate();
            t.key = "4046";
            t.chinese = "【葱醋鸡】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【吴兴连带鲊】·残卷
            t = new StringTemplate();
            t.key = "4047";
            t.chinese = "【吴兴连带鲊】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【汤浴绣丸】·残卷
            t = new StringTemplate();
            t.key = "4048";
            t.chinese = "【汤浴绣丸】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【通花软牛肠】·残卷
            t = new StringTemplate();
            t.key = "4049";
            t.chinese = "【通花软牛肠】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【雪婴儿】·残卷
            t = new StringTemplate();
            t.key = "4050";
            t.chinese = "【雪婴儿】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【仙人脔】·残卷
            t = new StringTemplate();
            t.key = "4051";
            t.chinese = "【仙人脔】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【水晶龙凤糕】·残卷
            t = new StringTemplate();
            t.key = "4052";
            t.chinese = "【水晶龙凤糕】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【卯羹】·残卷
            t = new StringTemplate();
            t.key = "4053";
            t.chinese = "【卯羹】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【格食】·残卷
            t = new StringTemplate();
            t.key = "4054";
            t.chinese = "【格食】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【缠花云梦肉】·残卷
            t = new StringTemplate();
            t.key = "4055";
            t.chinese = "【缠花云梦肉】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【升平炙】·残卷
            t = new StringTemplate();
            t.key = "4056";
            t.chinese = "【升平炙】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【八仙盘】·残卷
            t = new StringTemplate();
            t.key = "4057";
            t.chinese = "【八仙盘】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【西江料】·残卷
            t = new StringTemplate();
            t.key = "4058";
            t.chinese = "【西江料】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【分装蒸腊熊】·残卷
            t = new StringTemplate();
            t.key = "4059";
            t.chinese = "【分装蒸腊熊】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【清凉臛】·残卷
            t = new StringTemplate();
            t.key = "4060";
            t.chinese = "【清凉臛】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【水炼犊】·残卷
            t = new StringTemplate();
            t.key = "4061";
            t.chinese = "【水炼犊】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【逡巡酱鱼】·残卷
            t = new StringTemplate();
            t.key = "4062";
            t.chinese = "【逡巡酱鱼】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【乳酿鱼】·残卷
            t = new StringTemplate();
            t.key = "4063";
            t.chinese = "【乳酿鱼】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【御皇王母饭】·残卷
            t = new StringTemplate();
            t.key = "4064";
            t.chinese = "【御皇王母饭】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【生进二十四气馄饨】·残卷
            t = new StringTemplate();
            t.key = "4065";
            t.chinese = "【生进二十四气馄饨】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【红羊枝杖】·残卷
            t = new StringTemplate();
            t.key = "4066";
            t.chinese = "【红羊枝杖】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【五生盘】·残卷
            t = new StringTemplate();
            t.key = "4067";
            t.chinese = "【五生盘】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【暖寒花酿驴】·残卷
            t = new StringTemplate();
            t.key = "4068";
            t.chinese = "【暖寒花酿驴】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【凤凰胎】·残卷
            t = new StringTemplate();
            t.key = "4069";
            t.chinese = "【凤凰胎】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【遍地锦装】·残卷
            t = new StringTemplate();
            t.key = "4070";
            t.chinese = "【遍地锦装】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 【素蒸音声部】·残卷
            t = new StringTemplate();
            t.key = "4071";
            t.chinese = "【素蒸音声部】·残卷";
            t.english = "";
            msData.Add(t.key, t);

            // 登陆{0}次游戏
            t = new StringTemplate();
            // Keys 5001 to 5010 are counted goals. The first nine each carry one {0} placeholder
            // for the count, while 5010 has none, so string.Format on 5010 with an argument
            // ignores that argument and returns the text unchanged.
            t.key = "5001";
            t.chinese = "登陆{0}次游戏";
            t.english = "";
            msData.Add(t.key, t);
            
            // 收取{0}次仙肴山庄货物
            t = new StringTemplate();
            // Here the placeholder sits inside the sentence rather than at either end; formatting
            // replaces only the braces and keeps the surrounding characters in place.
            t.key = "5002";
            t.chinese = "收取{0}次仙肴山庄货物";
            t.english = "";
            msData.Add(t.key, t);
            
            // 商店中购买{0}次货物
            t = new StringTemplate();
            t.key = "5003";
            t.chinese = "商店中购买{0}次货物";
            t.english = "";
            msData.Add(t.key, t);
            
            // 服务{0}次住店顾客
            t = new StringTemplate();
            t.key = "5004";
            t.chinese = "服务{0}次住店顾客";
            t.english = "";
            msData.Add(t.key, t);
            
            // 完成{0}次促销
            t = new StringTemplate();
            t.key = "5005";
            t.chinese = "完成{0}次促销";
            t.english = "";
            msData.Add(t.key, t);
            
            // 升级{0}次任意一个座位
            t = new StringTemplate();
            t.key = "5006";
            t.chinese = "升级{0}次任意一个座位";
            t.english = "";
            msData.Add(t.key, t);
            
            // 升级{0}次任意一个客房
            t = new StringTemplate();
            t.key = "5007";
            t.chinese = "升级{0}次任意一个客房";
            t.english = "";
            msData.Add(t.key, t);
            
            // 升级{0}次后厨
            t = new StringTemplate();
            t.key = "5008";
            t.chinese = "升级{0}次后厨";
            t.english = "";
            msData.Add(t.key, t);
            
            // 完成{0}次秘境探索
            t = new StringTemplate();
            t.key = "5009";
            t.chinese = "完成{0}次秘境探索";
            t.english = "";
            msData.Add(t.key, t);
            
            // 完成所有日常任务
            t = new StringTemplate();
            t.key = "5010";
            t.chinese = "完成所有日常任务";
            t.english = "";
            msData.Add(t.key, t);
            
            // 购买{0}
            t = new StringTemplate();
            // Keys 6001 to 6022 are goals with one {0} each, filled with the value the goal asks
            // for. Formatting with too few arguments throws FormatException, as for any composite
            // format string.
            t.key = "6001";
            t.chinese = "购买{0}";
            t.english = "";
            msData.Add(t.key, t);
            
            // 将任一普座升至{0}级
            t = new StringTemplate();
            // From here the four seat and room kinds appear in a different order from keys 1009 to
            // 1012: 6002 matches 1009, 6003 matches 1011, 6004 matches 1010 and 6005 matches 1012.
            // 6006 to 6009, 6014 to 6017 and 6018 to 6021 repeat that same order. A key computed
            // from a kind's position in the 1009 to 1012 run therefore needs the second and third
            // kinds swapped.
            t.key = "6002";
            t.chinese = "将任一普座升至{0}级";
            t.english = "";
            msData.Add(t.key, t);
            
            // 将任一标间升至{0}级
            t = new StringTemplate();
            t.key = "6003";
            t.chinese = "将任一标间升至{0}级";
            t.english = "";
            msData.Add(t.key, t);
            
            // 将任一雅座升至{0}级
            t = new StringTemplate();
            t.key = "6004";
            t.chinese = "将任一雅座升至{0}级";
            t.english = "";
            msData.Add(t.key, t);
            
            // 将任一雅间升至{0}级
            t = new StringTemplate();
            t.key = "6005";
            t.chinese = "将任一雅间升至{0}级";
            t.english = "";
            msData.Add(t.key, t);
            
            // 将任一普座进阶至{0}阶
            t = new StringTemplate();
            t.key = "6006";
            t.chinese = "将任一普座进阶至{0}阶";
            t.english = "";
            msData.Add(t.key, t);
            
            // 将任一标间进阶至{0}阶
            t = new StringTemplate();
            t.key = "6007";
            t.chinese = "将任一标间进阶至{0}阶";
            t.english = "";
            msData.Add(t.key, t);
            
            // 将任一雅座进阶至{0}阶
            t = new StringTemplate();
            t.key = "6008";
            t.chinese = "将任一雅座进阶至{0}阶";
            t.english = "";
            msData.Add(t.key, t);
            
            // 将任一雅间进阶至{0}阶
            t = new StringTemplate();
            t.key = "6009";
            t.chinese = "将任一雅间进阶至{0}阶";
            t.english = "";
            msData.Add(t.key, t);
            
            // 小二个数增加至{0}个
            t = new StringTemplate();
            t.key = "6010";
            t.chinese = "小二个数增加至{0}个";
            t.english = "";
            msData.Add(t.key, t);
            
            // 出菜速度升级至{0}级
            t = new StringTemplate();
            t.key = "6011";
            t.chinese = "出菜速度升级至{0}级";
            t.english = "";
            msData.Add(t.key, t);
            
            // 送货数量升级至{0}级
            t = new StringTemplate();
            t.key = "6012";
            t.chinese = "送货数量升级至{0}级";
            t.english = "";
            msData.Add(t.key, t);
            
            // 获得{0}食谱
            t = new StringTemplate();
            t.key = "6013";
            t.chinese = "获得{0}食谱";
            t.english = "";
            msData.Add(t.key, t);
            
            // 普座区同时达到{0}级
            t = new StringTemplate();
            // Keys 6014 to 6021 mirror 6002 to 6009 in kind order, but their texts speak of a
            // whole area reaching the value together rather than any single seat or room.
            t.key = "6014";
            t.chinese = "普座区同时达到{0}级";
            t.english = "";
            msData.Add(t.key, t);
            
            // 标间区同时达到{0}级
            t = new StringTemplate();
            t.key = "6015";
            t.chinese = "标间区同时达到{0}级";
            t.english = "";
            msData.Add(t.key, t);
            
            // 雅座区同时达到{0}级
            t = new StringTemplate();
            t.key = "6016";
            t.chinese = "雅座区同时达到{0}级";
            t.english = "";
            msData.Add(t.key, t);
            
            // 雅间区同时达到{0}级
            t = new StringTemplate();
            t.key = "6017";
            t.chinese = "雅间区同时达到{0}级";
            t.english = "";
            msData.Add(t.key, t);
            
            // 普座区同时达到{0}阶
            t = new StringTemplate();
            t.key = "6018";
            t.chinese = "普座区同时达到{0}阶";
            t.english = "";
            msData.Add(t.key, t);
            
            // 标间区同时达到{0}阶
            t = new StringTemplate();
            t.key = "6019";
            t.chinese = "标间区同时达到{0}阶";
            t.english = "";
            msData.Add(t.key, t);
            
            // 雅座区同时达到{0}阶
            t = new StringTemplate();
            t.key = "6020";
            t.chinese = "雅座区同时达到{0}阶";
            t.english = "";
            msData.Add(t.key, t);
            
            // 雅间区同时达到{0}阶
            t = new StringTemplate();
            t.key = "6021";
            t.chinese = "雅间区同时达到{0}阶";
            t.english = "";
            msData.Add(t.key, t);
            
            // 店铺等级达到{0}级
            t = new StringTemplate();
            // Last entry of the goal run. The next key stored is 7001, so 6023 to 7000 all return
            // null from Tem.
            t.key = "6022";
            t.chinese = "店铺等级达到{0}级";
            t.english = "";
            msData.Add(t.key, t);
            
            // 少庄主，我们将这个客栈盘下来啦！
            t = new StringTemplate();
            // Keys 7001 to 7019 are dialogue lines numbered in sequence. Lis cannot gather them by
            // their shared leading digit: Lis(7) builds "7:", which "7001:" does not start with. A
            // caller wanting the whole run has to ask Tem for each key or filter the dictionary
            // that Dic returns.
            t.key = "7001";
            t.chinese = "少庄主，我们将这个客栈盘下来啦！";
            t.english = "";
            msData.Add(t.key, t);
            
            // 好姐姐，在外就不要叫我少庄主啦，我是宋家三郎！
            t = new StringTemplate();
            t.key = "7002";
            t.chinese = "好姐姐，在外就不要叫我少庄主啦，我是宋家三郎！";
            t.english = "";
            msData.Add(t.key, t);
            
            // 遵命！少。。。三郎，接下来我们就要开始经营这家客栈啦！
            t = new StringTemplate();
            t.key = "7003";
            // The repeated full-width stops are part of the spoken line and are kept as written.
            t.chinese = "遵命！少。。。三郎，接下来我们就要开始经营这家客栈啦！";
            t.english = "";
            msData.Add(t.key, t);
            
            // 嗯，我可没什么经验，还请姐姐你多多照应！
            t = new StringTemplate();
            t.key = "7004";
            t.chinese = "嗯，我可没什么经验，还请姐姐你多多照应！";
            t.english = "";
            msData.Add(t.key, t);
            
            // 没事，三郎天资聪颖。我来教你，相信你定能学会，首先我们先敲开业锣，告知大家我们开店啦！
            t = new StringTemplate();
            t.key = "7005";
            t.chinese = "没事，三郎天资聪颖。我来教你，相信你定能学会，首先我们先敲开业锣，告知大家我们开店啦！";
            t.english = "";
            msData.Add(t.key, t);
            
            // 快看门外，顾客已经来啦！
            t = new StringTemplate();
            t.key = "7006";
            t.chinese = "快看门外，顾客已经来啦！";
            t.english = "";
            msData.Add(t.key, t);

            // 三郎，我们的顾客太多，快去购买桌椅板凳！
            t = new StringTemplate();
            t.key = "7007";
            t.chinese = "三郎，我们的顾客太多，快去购买桌椅板凳！";
            t.english = "";
            msData.Add(t.key, t);

            // 我们的小二以及出菜速度太慢啦，快去后厨看看吧！
            t = new StringTemplate();
            t.key = "7008";
            t.chinese = "我们的小二以及出菜速度太慢啦，快去后厨看看吧！";
            t.english = "";
            msData.Add(t.key, t);

            // 接下来，提升一下出菜的速度吧！
            t = new StringTemplate();
            t.key = "7009";
            t.chinese = "接下来，提升一下出菜的速度吧！";
            t.english = "";
            msData.Add(t.key, t);

            // 三郎，我们的桌椅太过陈旧，升级桌椅就可以提高价格！
            t = new StringTemplate();
            t.key = "7010";
            t.chinese = "三郎，我们的桌椅太过陈旧，升级桌椅就可以提高价格！";
            t.english = "";
            msData.Add(t.key, t);

            //三郎真棒！我们抓紧挣钱，争取把二楼也利用上！
            t = new StringTemplate();
            t.key = "7011";
            t.chinese = "三郎真棒！我们抓紧挣钱，争取把二楼也利用上！";
            t.english = "";
            msData.Add(t.key, t);
            
            // 好的，秀蝶姐姐你就瞧好吧！
            t = new StringTemplate();
            t.key = "7012";
            t.chinese = "好的，秀蝶姐姐你就瞧好吧！";
            t.english = "";
            msData.Add(t.key, t);
            
            // 三郎我们客栈二楼可以使用啦，快去打理下客栈的房间吧！
            t = new StringTemplate();
            t.key = "7013";
            t.chinese = "三郎我们客栈二楼可以使用啦，快去打理下客栈的房间吧！";
            t.english = "";
            msData.Add(t.key, t);
            
            // 这样顾客就住进我们的客栈啦！
            t = new StringTemplate();
            t.key = "7014";
            t.chinese = "这样顾客就住进我们的客栈啦！";
            t.english = "";
            msData.Add(t.key, t);
            
            // 嗯，我会熟悉这些操作的，希望能够通过这些顾客寻找到那遗失的美食瑰宝！
            t = new StringTemplate();
            t.key = "7015";
            t.chinese = "嗯，我会熟悉这些操作的，希望能够通过这些顾客寻找到那遗失的美食瑰宝！";
            t.english = "";
            msData.Add(t.key, t);

            // 三郎呀！后厨报告食材不够了，快去山庄的驿站领一些回来！
            t = new StringTemplate();
            t.key = "7016";
            t.chinese = "三郎呀！后厨报告食材不够了，快去山庄的驿站领一些回来！";
            t.english = "";
            msData.Add(t.key, t);

            // 三郎，快看！当地的钱庄老板前来送开业贺礼啦！快去看看！
            t = new StringTemplate();
            t.key = "7017";
            t.chinese = "三郎，快看！当地的钱庄老板前来送开业贺礼啦！快去看看！";
            t.english = "";
            msData.Add(t.key, t);

            // 住店的客人会给我们带来食谱残卷，三郎快看！
            t = new StringTemplate();
            t.key = "7018";
            t.chinese = "住店的客人会给我们带来食谱残卷，三郎快看！";
            t.english = "";
            msData.Add(t.key, t);

            // 我们终于获得首章食谱了，继续加油！
            t = new StringTemplate();
            t.key = "7019";
            t.chinese = "我们终于获得首章食谱了，继续加油！";
            t.english = "";
            msData.Add(t.key, t);
            
            // Keys 8001 to 8017 are seventeen short names, stored without the per-entry comment
            // the earlier blocks carry. They close the table, and any entry added after them still
            // needs a key not used above, or Add throws.
            t = new StringTemplate();
            t.key = "8001";
            t.chinese = "张捕头";
            // As everywhere else in the table, the English slot is empty.
            t.english = "";
            msData.Add(t.key, t);
            
            t = new StringTemplate();
            t.key = "8002";
            t.chinese = "胡秀才";
            t.english = "";
            msData.Add(t.key, t);
            
            t = new StringTemplate();
            t.key = "8003";
            t.chinese = "宫女·玉儿";
            t.english = "";
            msData.Add(t.key, t);
            
            t = new StringTemplate();
            t.key = "8004";
            t.chinese = "刘夫人";
            t.english = "";
            msData.Add(t.key, t);
            
            t = new StringTemplate();
            t.key = "8005";
            t.chinese = "飞燕";
            t.english = "";
            msData.Add(t.key, t);
            
            t = new StringTemplate();
            t.key = "8006";
            t.chinese = "王老太";
            t.english = "";
            msData.Add(t.key, t);
            
            t = new StringTemplate();
            t.key = "8007";
            t.chinese = "吴夫人";
            t.english = "";
            msData.Add(t.key, t);
            
            t = new StringTemplate();
            t.key = "8008";
            t.chinese = "周大妈";
            t.english = "";
            msData.Add(t.key, t);
            
            t = new StringTemplate();
            t.key = "8009";
            t.chinese = "徐娘子";
            t.english = "";
            msData.Add(t.key, t);
            
            t = new StringTemplate();
            t.key = "8010";
            t.chinese = "钱娘子";
            t.english = "";
            msData.Add(t.key, t);
            
            t = new StringTemplate();
            t.key = "8011";
            t.chinese = "杜公子";
            t.english = "";
            msData.Add(t.key, t);
            
            t = new StringTemplate();
            t.key = "8012";
            t.chinese = "方举人";
            t.english = "";
            msData.Add(t.key, t);
            
            t = new StringTemplate();
            t.key = "8013";
            t.chinese = "苏公子";
            t.english = "";
            msData.Add(t.key, t);
            
            t = new StringTemplate();
            t.key = "8014";
            t.chinese = "杨秀才";
            t.english = "";
            msData.Add(t.key, t);
            
            t = new StringTemplate();
            t.key = "8015";
            t.chinese = "石狗蛋";
            t.english = "";
            msData.Add(t.key, t);
            
            t = new StringTemplate();
            t.key = "8016";
            t.chinese = "林提辖";
            t.english = "";
            msData.Add(t.key, t);
            
            t = new StringTemplate();
            t.key = "8017";
            t.chinese = "秦公子";
            t.english = "";
            msData.Add(t.key, t);

        }
        // Returns the dictionary itself, not a copy. Entries a caller adds or removes through it
        // are seen by Lis and Tem afterwards, and an Add with an existing key throws just as it
        // would during filling.
        return msData;
    }
	
	//matchesKey
	public static StringTemplate Tem(params object[] keys)
	{
		// Fills the table on first use, so Tem works even as the very first call into the class.
		Dic();
		// The first argument starts the key, so at least one argument is required. Tem() with no
		// arguments throws IndexOutOfRangeException here, and a null first argument throws
		// NullReferenceException at ToString. Integers are accepted because only their string form
		// is used: Tem(1029) builds "1029", the same key as Tem("1029").
		System.Text.StringBuilder keyStr = new System.Text.StringBuilder(keys[0].ToString());
		
		// Further arguments are joined with a colon between them and none at the end, unlike Lis,
		// which ends every segment with a colon. Tem("a", 2) therefore looks up "a:2". With one
		// argument the loop is skipped and the key is that argument alone.
		if (keys.Length > 1)
		{
			for (int i = 1; i < keys.Length; i++)
			{
				// Each later argument is converted with ToString, so a null in any position
				// throws. An argument whose text already contains a colon cannot be told apart
				// from two arguments: Tem("a:b") and Tem("a", "b") both look up "a:b".
				keyStr.Append(":").Append(keys[i].ToString());
			}
		}
		StringTemplate st;
		// TryGetValue matches the whole built key exactly and case-sensitively; there is no prefix
		// matching here. Tem(10) returns null even though many keys start with 10. Every key in
		// the table is a single segment, so any call with two or more arguments returns null for
		// all entries Dic adds.
		if (msData.TryGetValue(keyStr.ToString(), out st))
		{
			// The stored instance itself is returned, shared with the dictionary and every other
			// caller, so changes to its fields persist for later lookups.
			return st;
		}
		// A key with no entry gives null rather than an exception, so callers must check the
		// result before reading chinese or english. Tem(2008) and Tem(4012), for example, both end
		// here.
		return null;
	}
}
