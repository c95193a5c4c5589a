/*
 * Holds a fixed table of five reward box rows, each pairing two reward id and amount pairs with an
 * active_point value. Dic fills a shared static dictionary on its first call, and later calls
 * return that same instance. Lis and Tem both call Dic first, so neither needs setup: Tem finds
 * one row by exact key, and Lis returns the rows whose key begins with the given key parts.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

//DailyRewardBox
//    key                                Key
//    reward_id1                            奖励类型
//    reward_num1                           第一个宝箱奖励
//    reward_id2                            奖励类型2
//    reward_num2                           第二个宝箱奖励
//    active_point                           活跃度

public class DailyRewardBoxTemplate { 
    public string key;
    public int reward_id1;
    public int reward_num1;
    public int reward_id2;
    public int reward_num2;
    public int active_point;


    protected static Dictionary<string, DailyRewardBoxTemplate> msData = new Dictionary<string, DailyRewardBoxTemplate>();
    /// <summary>
    /// Only Dic sets this flag; once it is true, later calls skip the filling block.
    /// </summary>
    protected static bool msIsInit = false;


    public static List<DailyRewardBoxTemplate> Lis(params object[] keys)
    {
        DailyRewardBoxTemplate.Dic();
        // Each key part gets a trailing colon, so Lis(1) builds "1:". Stored keys get a colon
        // appended too, so "1" matches but "10" does not, since "10:" does not start with "1:".
        // With no keys the prefix is empty and every row is returned.
        string prevKeyStr = "";
        foreach (object key in keys)
        {
            prevKeyStr = prevKeyStr + key.ToString() + ":";
        }
        List<DailyRewardBoxTemplate> retList = new List<DailyRewardBoxTemplate>();
        // Result order follows the dictionary's enumeration order, not numeric key order.
        foreach (KeyValuePair<string, DailyRewardBoxTemplate> kv in DailyRewardBoxTemplate.msData)
        {
            if ((kv.Key.ToString() + ":").StartsWith(prevKeyStr))
            {
                retList.Add(kv.Value);
            }
        }
        return retList;
    }

    public static Dictionary<string, DailyRewardBoxTemplate> Dic()
    {
        if (!DailyRewardBoxTemplate.msIsInit)
        {
            // The flag is set before any rows are added, so a nested call made during filling
            // would not fill again; Add throws if a key repeats.
            DailyRewardBoxTemplate.msIsInit = true;
            DailyRewardBoxTemplate tmp;

            tmp = new DailyRewardBoxTemplate();
            tmp.key="1";
            tmp.reward_id1=2;
            tmp.reward_num1=500;
            tmp.reward_id2=3;
            tmp.reward_num2=0;
            tmp.active_point=20;
            DailyRewardBoxTemplate.msData.Add(tmp.key, tmp); 

            tmp = new DailyRewardBoxTemplate();
            tmp.key="2";
            tmp.reward_id1=2;
            tmp.reward_num1=500;
            tmp.reward_id2=3;
            tmp.reward_num2=5;
            tmp.active_point=40;
            DailyRewardBoxTemplate.msData.Add(tmp.key, tmp); 

            tmp = new DailyRewardBoxTemplate();
            tmp.key="3";
            tmp.reward_id1=2;
            tmp.reward_num1=1000;
            tmp.reward_id2=3;
            tmp.reward_num2=10;
            tmp.active_point=60;
            DailyRewardBoxTemplate.msData.Add(tmp.key, tmp); 

            tmp = new DailyRewardBoxTemplate();
            tmp.key="4";
            tmp.reward_id1=2;
            tmp.reward_num1=1000;
            tmp.reward_id2=3;
            tmp.reward_num2=20;
            tmp.active_point=80;
            DailyRewardBoxTemplate.msData.Add(tmp.key, tmp); 

            tmp = new DailyRewardBoxTemplate();
            tmp.key="5";
            tmp.reward_id1=11;
            tmp.reward_num1=2;
            tmp.reward_id2=3;
            tmp.reward_num2=30;
            tmp.active_point=100;
            DailyRewardBoxTemplate.msData.Add(tmp.key, tmp); 
        }
        return DailyRewardBoxTemplate.msData;
    }
    public static DailyRewardBoxTemplate Tem(params object[] keys)
    {
        DailyRewardBoxTemplate.Dic();
        // At least one key is required because keys[0] is read without a check; parts are joined
        // with colons, so Tem(1) looks up "1".
        StringBuilder sbKey = new StringBuilder(keys[0].ToString());
        if (keys.Length > 1)
        {
            for (int i = 1; i < keys.Length; i++)
            {
                sbKey.Append(":").Append(keys[i].ToString());
            }
        }
        DailyRewardBoxTemplate ret;
        if (DailyRewardBoxTemplate.msData.TryGetValue(sbKey.ToString(), out ret))
        {
            return ret;
        }
        // Null means no row has the joined key, so callers must check the result.
        return null;
    }
}
