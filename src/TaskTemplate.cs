/*
 * Builds a fixed table of task rows in code and answers lookups on it. Dic fills the shared static
 * dictionary on its first call and returns that same dictionary on every call. Lis and Tem each
 * call Dic first, so either one can be the first entry point, and neither reads the table before
 * it is filled. Tem joins its arguments with colons and does one exact key lookup. Lis joins them
 * with a trailing colon and scans every row for a prefix match. All three hand back the row
 * objects held in msData rather than copies, so a change made through any of them is seen by later
 * calls.
 */
using System.Collections.Generic;
/// <summary>
/// Each instance is one row of the table. Its fields are public and there is no constructor logic,
/// so Dic builds each row by assigning the fields one at a time. The rows shared through msData are
/// not copied when callers get them.
/// </summary>
public class TaskTemplate
{
    /// <summary>
    /// Single shared store for every row, keyed by the same text as each row's key field. Because
    /// it is static, all callers in the process see one table. It starts empty and only Dic adds to
    /// it.
    /// </summary>
    protected static Dictionary<string, TaskTemplate> msData = new Dictionary<string, TaskTemplate>();
    /// <summary>
    /// Set once Dic has begun filling msData and never reset in this class. The fill therefore runs
    /// at most once per process, and later calls go straight to returning the table.
    /// </summary>
    protected static bool msIsInit = false;

    /// <summary>
    /// Mirrors the dictionary key the row is stored under, and in every row the two strings match.
    /// All keys are plain digit strings with no colon, which limits what Lis and Tem can find with
    /// more than one argument.
    /// </summary>
    public string key;
    /// <summary>
    /// Rows 1 to 8 each have their own value, 5001 to 5008. Later rows share one value per group;
    /// for example, every row from 1001 to 1019 carries 6001.
    /// </summary>
    public int task_guide;
    /// <summary>
    /// Holds 0, or the number whose digits form another row's key, which links rows into chains.
    /// For example, 1003 points to 1002, 1002 points to 1001, and the 0 in 1001 ends the chain.
    /// Nothing in this class follows these links. A caller can resolve one with Tem(parent_task),
    /// since int.ToString yields the same digits as the key.
    /// </summary>
    public int parent_task;
    /// <summary>
    /// True in every row of the table, and nothing in this class reads it.
    /// </summary>
    public bool isFormat;
    /// <summary>
    /// Text tag shared by every row of one chain. This class only stores it and never compares it.
    /// </summary>
    public string execute_condition;
    /// <summary>
    /// Count or threshold paired with execute_condition. Along a chain it usually rises step by
    /// step, for example 5, 10, 15, 25 from 1020 to 1023. Some tags keep it at 1 throughout.
    /// </summary>
    public int execute_value;
    /// <summary>
    /// Extra id paired with the condition, or 0 where a group does not use one. For example, the
    /// chain starting at 1001 steps through 101 up to 107.
    /// </summary>
    public int execute_id;
    /// <summary>
    /// Nonzero only in rows 1 to 8, where it ranges from 10 to 20. Every row from 1001 on holds 0.
    /// </summary>
    public int active;
    /// <summary>
    /// Plain amount per row, ranging from 10 to 300 across the table.
    /// </summary>
    public int exp;
    /// <summary>
    /// Holds 0, 1 or 2, and it lines up with value. Rows with 0 hold value "0", rows with 1 hold
    /// hundreds or thousands (250 up to 3000), and rows with 2 hold 5 to 20.
    /// </summary>
    public int reward;
    /// <summary>
    /// Stored as a string even though every row holds digits, so a caller that needs a number must
    /// parse it, for example int.Parse("250") giving 250.
    /// </summary>
    public string value;
    /// <summary>
    /// Returns every row whose key begins with the given parts joined by colons, with each part
    /// treated as a whole colon-delimited segment. Each call builds a new list, but its items are
    /// the shared rows, not copies. The order follows the dictionary's enumeration, and nothing
    /// here sorts it.
    /// </summary>
    public static List<TaskTemplate> Lis(params object[] keys)
    {
        // Ensures the table is filled before the scan. Without this call, a first call to Lis
        // would scan an empty dictionary and return an empty list.
        Dic();

        // Builds the prefix with a colon after each part: Lis(1) gives "1:" and Lis(1, 2) gives
        // "1:2:". With no arguments the prefix stays empty, every key matches, and the whole table
        // comes back. A null argument makes key.ToString throw before any scanning happens.
        string _vertify = "";
        foreach (var key in keys)
        {
            // Every part gets a colon after it, including the last. The comparison below depends
            // on that trailing colon. Tem differs here, putting colons only between parts.
            _vertify += key.ToString() + ":";
        }

        // Fresh list for this call, so callers may add to it or remove from it without touching
        // msData.
        List<TaskTemplate> _list = new List<TaskTemplate>();
        // Scans all of msData on every call, so the cost grows with the table size rather than
        // with the number of matches.
        foreach (var item in msData)
        {
            // Appending a colon to the stored key before comparing makes each part match only
            // whole segments. Lis(1) tests "1:" against "1:" and against "1001:", so row 1 matches
            // but 1001 does not. Because no key here contains a colon, one argument finds at most
            // one row, and two or more arguments find none.
            if ((item.Key + ":").StartsWith(_vertify))
            {
                // Adds the shared row object itself, so the same row can sit in lists returned by
                // several calls at once.
                _list.Add(item.Value);
            }
        }
        // Returns an empty list rather than null when nothing matches, so callers can loop over
        // the result directly.
        return _list;
    }

    /// <summary>
    /// Fills msData on the first call and returns the same dictionary object on every call. The
    /// returned dictionary is the live store, so any add, remove or replace a caller makes through
    /// it changes what Lis and Tem see afterwards.
    /// </summary>
    public static Dictionary<string, TaskTemplate> Dic()
    {
        // Keeps the fill to one run. A second pass would throw on its first Add, because
        // Dictionary.Add rejects a key that is already present.
        if (!msIsInit)
        {
            // The flag is raised before any row is added. If an Add below threw, later calls would
            // skip the fill and return whatever rows had been added up to that point.
            msIsInit = true;
            // One local is reused for every row. Each block below assigns a new instance to it
            // before setting fields, so every row is a separate object. Setting fields on the old
            // instance without calling new would leave several keys sharing one object.
            TaskTemplate goods;
            // Rows 1 to 8 form the first group. Each has its own task_guide (5001 to 5008),
            // parent_task 0 so none belongs to a chain, a nonzero active, and reward 0 with value
            // "0". Their active values sum to 15+15+20+15+20+10+10+15 = 120.
            goods = new TaskTemplate();
            goods.key = "1";
            goods.task_guide = 5001;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "qiandao";
            goods.execute_value = 1;
            goods.execute_id = 0;
            goods.active = 15;
            goods.exp = 25;
            goods.reward = 0;
            goods.value = "0";
            // Each block ends by adding under the same literal it put in key, which keeps the key
            // field equal to the dictionary key. Lis and Tem match only on the dictionary key, so
            // a row's key field is never consulted by them.
            msData.Add("1", goods);

            // Rows 2 to 8 keep the shape of row 1. They differ only in key, task_guide, condition
            // tag, active and exp.
            goods = new TaskTemplate();
            goods.key = "2";
            goods.task_guide = 5002;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "shoucai";
            goods.execute_value = 1;
            goods.execute_id = 0;
            goods.active = 15;
            goods.exp = 25;
            goods.reward = 0;
            goods.value = "0";
            msData.Add("2", goods);

            goods = new TaskTemplate();
            goods.key = "3";
            goods.task_guide = 5003;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "goumai";
            goods.execute_value = 1;
            goods.execute_id = 0;
            goods.active = 20;
            goods.exp = 25;
            goods.reward = 0;
            goods.value = "0";
            msData.Add("3", goods);

            goods = new TaskTemplate();
            goods.key = "4";
            goods.task_guide = 5004;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "fuwu";
            goods.execute_value = 1;
            goods.execute_id = 0;
            goods.active = 15;
            goods.exp = 25;
            goods.reward = 0;
            goods.value = "0";
            msData.Add("4", goods);

            goods = new TaskTemplate();
            goods.key = "5";
            goods.task_guide = 5005;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "cuxiao";
            goods.execute_value = 1;
            goods.execute_id = 0;
            goods.active = 20;
            goods.exp = 50;
            goods.reward = 0;
            goods.value = "0";
            msData.Add("5", goods);

            goods = new TaskTemplate();
            goods.key = "6";
            goods.task_guide = 5006;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "zuowei";
            goods.execute_value = 1;
            goods.execute_id = 0;
            goods.active = 10;
            goods.exp = 25;
            goods.reward = 0;
            goods.value = "0";
            msData.Add("6", goods);

            goods = new TaskTemplate();
            goods.key = "7";
            goods.task_guide = 5007;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "kefang";
            goods.execute_value = 1;
            goods.execute_id = 0;
            goods.active = 10;
            goods.exp = 25;
            goods.reward = 0;
            goods.value = "0";
            msData.Add("7", goods);

            goods = new TaskTemplate();
            goods.key = "8";
            goods.task_guide = 5008;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "houchu";
            goods.execute_value = 1;
            goods.execute_id = 0;
            goods.active = 15;
            // Row 8 carries the largest exp of the first group, 75. The other rows hold 25, except
            // row 5 with 50.
            goods.exp = 75;
            goods.reward = 0;
            goods.value = "0";
            msData.Add("8", goods);

            // Rows 1001 to 1019 all share task_guide 6001 and one condition tag, yet they form
            // three separate chains. Each chain starts at a row whose parent_task is 0: 1001
            // through 1007, 1008 through 1011, and 1012 through 1019. From here to the end of the
            // table, active is 0 and reward is 1 or 2.
            goods = new TaskTemplate();
            goods.key = "1001";
            goods.task_guide = 6001;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "shebeigoumai";
            goods.execute_value = 1;
            goods.execute_id = 101;
            goods.active = 0;
            goods.exp = 15;
            goods.reward = 1;
            goods.value = "250";
            msData.Add("1001", goods);

            goods = new TaskTemplate();
            goods.key = "1002";
            goods.task_guide = 6001;
            // First link of a chain: 1002 names 1001 as its parent, and each following row names
            // the one just before it. Walking parents from 1007 therefore visits 1006, 1005, 1004,
            // 1003, 1002 and 1001, then stops at 0.
            goods.parent_task = 1001;
            goods.isFormat = true;
            goods.execute_condition = "shebeigoumai";
            goods.execute_value = 1;
            // execute_id steps by one along this chain, from 101 up to 107, while execute_value
            // stays 1 in every row of the 6001 group.
            goods.execute_id = 102;
            goods.active = 0;
            goods.exp = 25;
            goods.reward = 1;
            goods.value = "250";
            msData.Add("1002", goods);

            goods = new TaskTemplate();
            goods.key = "1003";
            goods.task_guide = 6001;
            goods.parent_task = 1002;
            goods.isFormat = true;
            goods.execute_condition = "shebeigoumai";
            goods.execute_value = 1;
            goods.execute_id = 103;
            goods.active = 0;
            goods.exp = 25;
            goods.reward = 1;
            goods.value = "250";
            msData.Add("1003", goods);

            goods = new TaskTemplate();
            goods.key = "1004";
            goods.task_guide = 6001;
            goods.parent_task = 1003;
            goods.isFormat = true;
            goods.execute_condition = "shebeigoumai";
            goods.execute_value = 1;
            goods.execute_id = 104;
            goods.active = 0;
            goods.exp = 50;
            goods.reward = 1;
            // value doubles twice along the first chain: 250 for 1001 to 1003, 500 for 1004 and
            // 1005, and 1000 for 1006 and 1007.
            goods.value = "500";
            msData.Add("1004", goods);

            goods = new TaskTemplate();
            goods.key = "1005";
            goods.task_guide = 6001;
            goods.parent_task = 1004;
            goods.isFormat = true;
            goods.execute_condition = "shebeigoumai";
            goods.execute_value = 1;
            goods.execute_id = 105;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1005", goods);

            goods = new TaskTemplate();
            goods.key = "1006";
            goods.task_guide = 6001;
            goods.parent_task = 1005;
            goods.isFormat = true;
            goods.execute_condition = "shebeigoumai";
            goods.execute_value = 1;
            goods.execute_id = 106;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 1;
            goods.value = "1000";
            msData.Add("1006", goods);

            goods = new TaskTemplate();
            goods.key = "1007";
            goods.task_guide = 6001;
            goods.parent_task = 1006;
            goods.isFormat = true;
            goods.execute_condition = "shebeigoumai";
            goods.execute_value = 1;
            goods.execute_id = 107;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 1;
            goods.value = "1000";
            msData.Add("1007", goods);

            goods = new TaskTemplate();
            goods.key = "1008";
            goods.task_guide = 6001;
            // This parent_task of 0 starts the second chain inside guide 6001. Following parents
            // from 1011 therefore ends at 1008 rather than reaching 1007. execute_id restarts at
            // 200 here.
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "shebeigoumai";
            goods.execute_value = 1;
            goods.execute_id = 200;
            goods.active = 0;
            goods.exp = 50;
            goods.reward = 1;
            goods.value = "250";
            msData.Add("1008", goods);

            goods = new TaskTemplate();
            goods.key = "1009";
            goods.task_guide = 6001;
            goods.parent_task = 1008;
            goods.isFormat = true;
            goods.execute_condition = "shebeigoumai";
            goods.execute_value = 1;
            goods.execute_id = 201;
            goods.active = 0;
            goods.exp = 50;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1009", goods);

            goods = new TaskTemplate();
            goods.key = "1010";
            goods.task_guide = 6001;
            goods.parent_task = 1009;
            goods.isFormat = true;
            goods.execute_condition = "shebeigoumai";
            goods.execute_value = 1;
            goods.execute_id = 202;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1010", goods);

            goods = new TaskTemplate();
            goods.key = "1011";
            goods.task_guide = 6001;
            goods.parent_task = 1010;
            goods.isFormat = true;
            goods.execute_condition = "shebeigoumai";
            goods.execute_value = 1;
            goods.execute_id = 203;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 1;
            goods.value = "1000";
            msData.Add("1011", goods);

            goods = new TaskTemplate();
            goods.key = "1012";
            goods.task_guide = 6001;
            // Another 0 starts the third chain, with execute_id starting at 300.
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "shebeigoumai";
            goods.execute_value = 1;
            goods.execute_id = 300;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1012", goods);

            goods = new TaskTemplate();
            goods.key = "1013";
            goods.task_guide = 6001;
            goods.parent_task = 1012;
            goods.isFormat = true;
            goods.execute_condition = "shebeigoumai";
            goods.execute_value = 1;
            goods.execute_id = 301;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1013", goods);

            goods = new TaskTemplate();
            goods.key = "1014";
            goods.task_guide = 6001;
            goods.parent_task = 1013;
            goods.isFormat = true;
            goods.execute_condition = "shebeigoumai";
            goods.execute_value = 1;
            goods.execute_id = 302;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 1;
            goods.value = "1000";
            msData.Add("1014", goods);

            goods = new TaskTemplate();
            goods.key = "1015";
            goods.task_guide = 6001;
            goods.parent_task = 1014;
            goods.isFormat = true;
            goods.execute_condition = "shebeigoumai";
            goods.execute_value = 1;
            goods.execute_id = 303;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 1;
            goods.value = "1000";
            msData.Add("1015", goods);

            goods = new TaskTemplate();
            goods.key = "1016";
            goods.task_guide = 6001;
            // Row 1016 continues the third chain from 1015 even though its execute_id jumps from
            // 303 to 400 and its exp drops from 150 back to 100. Chain membership comes only from
            // parent_task, not from a steady step in the other fields.
            goods.parent_task = 1015;
            goods.isFormat = true;
            goods.execute_condition = "shebeigoumai";
            goods.execute_value = 1;
            goods.execute_id = 400;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1016", goods);

            goods = new TaskTemplate();
            goods.key = "1017";
            goods.task_guide = 6001;
            goods.parent_task = 1016;
            goods.isFormat = true;
            goods.execute_condition = "shebeigoumai";
            goods.execute_value = 1;
            goods.execute_id = 401;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1017", goods);

            goods = new TaskTemplate();
            goods.key = "1018";
            goods.task_guide = 6001;
            goods.parent_task = 1017;
            goods.isFormat = true;
            goods.execute_condition = "shebeigoumai";
            goods.execute_value = 1;
            goods.execute_id = 402;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 1;
            goods.value = "1000";
            msData.Add("1018", goods);

            goods = new TaskTemplate();
            goods.key = "1019";
            goods.task_guide = 6001;
            goods.parent_task = 1018;
            goods.isFormat = true;
            goods.execute_condition = "shebeigoumai";
            goods.execute_value = 1;
            goods.execute_id = 403;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 1;
            goods.value = "1000";
            msData.Add("1019", goods);

            // Rows 1020 to 1087 form four chains of four under guides 6002 to 6005, all sharing
            // one condition tag. execute_value rises 5, 10, 15, 25 along every chain. execute_id
            // is fixed within a chain and tells the chains apart: 1 for 6002, 3 for 6003, 2 for
            // 6004, and 4 for 6005.
            goods = new TaskTemplate();
            goods.key = "1020";
            goods.task_guide = 6002;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "renyishengji";
            goods.execute_value = 5;
            goods.execute_id = 1;
            goods.active = 0;
            goods.exp = 10;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1020", goods);

            goods = new TaskTemplate();
            goods.key = "1021";
            goods.task_guide = 6002;
            goods.parent_task = 1020;
            goods.isFormat = true;
            goods.execute_condition = "renyishengji";
            goods.execute_value = 10;
            goods.execute_id = 1;
            goods.active = 0;
            goods.exp = 50;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1021", goods);

            // Each step names the previous key as its parent, so from 1023 the parents lead to
            // 1022, 1021, 1020 and then 0.
            goods = new TaskTemplate();
            goods.key = "1022";
            goods.task_guide = 6002;
            goods.parent_task = 1021;
            goods.isFormat = true;
            goods.execute_condition = "renyishengji";
            goods.execute_value = 15;
            goods.execute_id = 1;
            goods.active = 0;
            goods.exp = 75;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1022", goods);

            goods = new TaskTemplate();
            goods.key = "1023";
            goods.task_guide = 6002;
            goods.parent_task = 1022;
            goods.isFormat = true;
            goods.execute_condition = "renyishengji";
            goods.execute_value = 25;
            goods.execute_id = 1;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1023", goods);

            // Keys skip from 1023 to 1052, so a lookup such as Tem(1030) returns null. parent_task
            // 0 here starts the 6003 chain.
            goods = new TaskTemplate();
            goods.key = "1052";
            goods.task_guide = 6003;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "renyishengji";
            goods.execute_value = 5;
            goods.execute_id = 3;
            goods.active = 0;
            goods.exp = 25;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1052", goods);

            goods = new TaskTemplate();
            goods.key = "1053";
            goods.task_guide = 6003;
            goods.parent_task = 1052;
            goods.isFormat = true;
            goods.execute_condition = "renyishengji";
            goods.execute_value = 10;
            goods.execute_id = 3;
            goods.active = 0;
            goods.exp = 50;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1053", goods);

            goods = new TaskTemplate();
            goods.key = "1054";
            goods.task_guide = 6003;
            goods.parent_task = 1053;
            goods.isFormat = true;
            goods.execute_condition = "renyishengji";
            goods.execute_value = 15;
            goods.execute_id = 3;
            goods.active = 0;
            goods.exp = 75;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1054", goods);

            goods = new TaskTemplate();
            goods.key = "1055";
            goods.task_guide = 6003;
            goods.parent_task = 1054;
            goods.isFormat = true;
            goods.execute_condition = "renyishengji";
            goods.execute_value = 25;
            goods.execute_id = 3;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1055", goods);

            // The 6004 chain uses execute_id 2 and the same exp steps as 6003: 25, 50, 75, 100.
            // Only the 6002 chain opens lower, at 10.
            goods = new TaskTemplate();
            goods.key = "1068";
            goods.task_guide = 6004;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "renyishengji";
            goods.execute_value = 5;
            goods.execute_id = 2;
            goods.active = 0;
            goods.exp = 25;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1068", goods);

            goods = new TaskTemplate();
            goods.key = "1069";
            goods.task_guide = 6004;
            goods.parent_task = 1068;
            goods.isFormat = true;
            goods.execute_condition = "renyishengji";
            goods.execute_value = 10;
            goods.execute_id = 2;
            goods.active = 0;
            goods.exp = 50;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1069", goods);

            goods = new TaskTemplate();
            goods.key = "1070";
            goods.task_guide = 6004;
            goods.parent_task = 1069;
            goods.isFormat = true;
            goods.execute_condition = "renyishengji";
            goods.execute_value = 15;
            goods.execute_id = 2;
            goods.active = 0;
            goods.exp = 75;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1070", goods);

            goods = new TaskTemplate();
            goods.key = "1071";
            goods.task_guide = 6004;
            goods.parent_task = 1070;
            goods.isFormat = true;
            goods.execute_condition = "renyishengji";
            goods.execute_value = 25;
            goods.execute_id = 2;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1071", goods);

            // The 6005 chain uses execute_id 4. Its last row, 1087, closes this four-by-four
            // block.
            goods = new TaskTemplate();
            goods.key = "1084";
            goods.task_guide = 6005;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "renyishengji";
            goods.execute_value = 5;
            goods.execute_id = 4;
            goods.active = 0;
            goods.exp = 25;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1084", goods);

            goods = new TaskTemplate();
            goods.key = "1085";
            goods.task_guide = 6005;
            goods.parent_task = 1084;
            goods.isFormat = true;
            goods.execute_condition = "renyishengji";
            goods.execute_value = 10;
            goods.execute_id = 4;
            goods.active = 0;
            goods.exp = 50;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1085", goods);

            goods = new TaskTemplate();
            goods.key = "1086";
            goods.task_guide = 6005;
            goods.parent_task = 1085;
            goods.isFormat = true;
            goods.execute_condition = "renyishengji";
            goods.execute_value = 15;
            goods.execute_id = 4;
            goods.active = 0;
            goods.exp = 75;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1086", goods);

            goods = new TaskTemplate();
            goods.key = "1087";
            goods.task_guide = 6005;
            goods.parent_task = 1086;
            goods.isFormat = true;
            goods.execute_condition = "renyishengji";
            goods.execute_value = 25;
            goods.execute_id = 4;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1087", goods);

            // Rows 1100 to 1150 form four chains of three under guides 6006 to 6009, all with
            // reward 2 and execute_value 1. execute_id runs 103 to 105, 303 to 305, 203 to 205 and
            // 403 to 405, and value climbs 5, 10, 15 along each chain.
            goods = new TaskTemplate();
            goods.key = "1100";
            goods.task_guide = 6006;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "renyijinjie";
            goods.execute_value = 1;
            goods.execute_id = 103;
            goods.active = 0;
            goods.exp = 15;
            goods.reward = 2;
            goods.value = "5";
            msData.Add("1100", goods);

            goods = new TaskTemplate();
            goods.key = "1101";
            goods.task_guide = 6006;
            goods.parent_task = 1100;
            goods.isFormat = true;
            goods.execute_condition = "renyijinjie";
            goods.execute_value = 1;
            goods.execute_id = 104;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("1101", goods);

            goods = new TaskTemplate();
            goods.key = "1102";
            goods.task_guide = 6006;
            goods.parent_task = 1101;
            goods.isFormat = true;
            goods.execute_condition = "renyijinjie";
            goods.execute_value = 1;
            goods.execute_id = 105;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 2;
            goods.value = "15";
            msData.Add("1102", goods);

            // The 6007 chain starts at 1124 with exp 20, then rises to 100 and 150.
            goods = new TaskTemplate();
            goods.key = "1124";
            goods.task_guide = 6007;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "renyijinjie";
            goods.execute_value = 1;
            goods.execute_id = 303;
            goods.active = 0;
            goods.exp = 20;
            goods.reward = 2;
            goods.value = "5";
            msData.Add("1124", goods);

            goods = new TaskTemplate();
            goods.key = "1125";
            goods.task_guide = 6007;
            goods.parent_task = 1124;
            goods.isFormat = true;
            goods.execute_condition = "renyijinjie";
            goods.execute_value = 1;
            goods.execute_id = 304;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("1125", goods);

            goods = new TaskTemplate();
            goods.key = "1126";
            goods.task_guide = 6007;
            goods.parent_task = 1125;
            goods.isFormat = true;
            goods.execute_condition = "renyijinjie";
            goods.execute_value = 1;
            goods.execute_id = 305;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 2;
            goods.value = "15";
            msData.Add("1126", goods);

            // The 6008 chain opens at exp 50, higher than the 15 and 20 that open 6006 and 6007.
            goods = new TaskTemplate();
            goods.key = "1136";
            goods.task_guide = 6008;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "renyijinjie";
            goods.execute_value = 1;
            goods.execute_id = 203;
            goods.active = 0;
            goods.exp = 50;
            goods.reward = 2;
            goods.value = "5";
            msData.Add("1136", goods);

            goods = new TaskTemplate();
            goods.key = "1137";
            goods.task_guide = 6008;
            goods.parent_task = 1136;
            goods.isFormat = true;
            goods.execute_condition = "renyijinjie";
            goods.execute_value = 1;
            goods.execute_id = 204;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("1137", goods);

            goods = new TaskTemplate();
            goods.key = "1138";
            goods.task_guide = 6008;
            goods.parent_task = 1137;
            goods.isFormat = true;
            goods.execute_condition = "renyijinjie";
            goods.execute_value = 1;
            goods.execute_id = 205;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 2;
            goods.value = "15";
            msData.Add("1138", goods);

            // The 6009 chain opens at exp 100 and ends at 200, the highest exp among these four
            // chains.
            goods = new TaskTemplate();
            goods.key = "1148";
            goods.task_guide = 6009;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "renyijinjie";
            goods.execute_value = 1;
            goods.execute_id = 403;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 2;
            goods.value = "5";
            msData.Add("1148", goods);

            goods = new TaskTemplate();
            goods.key = "1149";
            goods.task_guide = 6009;
            goods.parent_task = 1148;
            goods.isFormat = true;
            goods.execute_condition = "renyijinjie";
            goods.execute_value = 1;
            goods.execute_id = 404;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("1149", goods);

            goods = new TaskTemplate();
            goods.key = "1150";
            goods.task_guide = 6009;
            goods.parent_task = 1149;
            goods.isFormat = true;
            goods.execute_condition = "renyijinjie";
            goods.execute_value = 1;
            goods.execute_id = 405;
            goods.active = 0;
            goods.exp = 200;
            goods.reward = 2;
            goods.value = "15";
            msData.Add("1150", goods);

            // Rows 1160 to 1162 form a three-step chain under 6010 with execute_id 0, so
            // execute_value alone sets each step: 3, 5, 8.
            goods = new TaskTemplate();
            goods.key = "1160";
            goods.task_guide = 6010;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "xiaoer";
            goods.execute_value = 3;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 25;
            goods.reward = 2;
            goods.value = "5";
            msData.Add("1160", goods);

            goods = new TaskTemplate();
            goods.key = "1161";
            goods.task_guide = 6010;
            goods.parent_task = 1160;
            goods.isFormat = true;
            goods.execute_condition = "xiaoer";
            goods.execute_value = 5;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("1161", goods);

            goods = new TaskTemplate();
            goods.key = "1162";
            goods.task_guide = 6010;
            goods.parent_task = 1161;
            goods.isFormat = true;
            goods.execute_condition = "xiaoer";
            goods.execute_value = 8;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("1162", goods);

            // The chain under 6011 runs from 1163 to 1167. execute_value rises by 2 each step,
            // from 2 to 10, and execute_id is 0 throughout.
            goods = new TaskTemplate();
            goods.key = "1163";
            goods.task_guide = 6011;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "chucai";
            goods.execute_value = 2;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 20;
            goods.reward = 2;
            goods.value = "5";
            msData.Add("1163", goods);

            goods = new TaskTemplate();
            goods.key = "1164";
            goods.task_guide = 6011;
            goods.parent_task = 1163;
            goods.isFormat = true;
            goods.execute_condition = "chucai";
            goods.execute_value = 4;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 50;
            goods.reward = 2;
            goods.value = "5";
            msData.Add("1164", goods);

            goods = new TaskTemplate();
            goods.key = "1165";
            goods.task_guide = 6011;
            goods.parent_task = 1164;
            goods.isFormat = true;
            goods.execute_condition = "chucai";
            goods.execute_value = 6;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("1165", goods);

            goods = new TaskTemplate();
            goods.key = "1166";
            goods.task_guide = 6011;
            goods.parent_task = 1165;
            goods.isFormat = true;
            goods.execute_condition = "chucai";
            goods.execute_value = 8;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("1166", goods);

            goods = new TaskTemplate();
            goods.key = "1167";
            goods.task_guide = 6011;
            goods.parent_task = 1166;
            goods.isFormat = true;
            goods.execute_condition = "chucai";
            goods.execute_value = 10;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 2;
            goods.value = "15";
            msData.Add("1167", goods);

            // Key 1168 is not used, so this chain under 6012 starts at 1169 and runs six steps to
            // 1174, with execute_value going from 2 to 12 by twos. Unlike its neighbours, it gives
            // reward 1 with value "500" on every step.
            goods = new TaskTemplate();
            goods.key = "1169";
            goods.task_guide = 6012;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "songhuo";
            goods.execute_value = 2;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 20;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1169", goods);

            goods = new TaskTemplate();
            goods.key = "1170";
            goods.task_guide = 6012;
            goods.parent_task = 1169;
            goods.isFormat = true;
            goods.execute_condition = "songhuo";
            goods.execute_value = 4;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 50;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1170", goods);

            goods = new TaskTemplate();
            goods.key = "1171";
            goods.task_guide = 6012;
            goods.parent_task = 1170;
            goods.isFormat = true;
            goods.execute_condition = "songhuo";
            goods.execute_value = 6;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1171", goods);

            goods = new TaskTemplate();
            goods.key = "1172";
            goods.task_guide = 6012;
            goods.parent_task = 1171;
            goods.isFormat = true;
            goods.execute_condition = "songhuo";
            goods.execute_value = 8;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1172", goods);

            goods = new TaskTemplate();
            goods.key = "1173";
            goods.task_guide = 6012;
            goods.parent_task = 1172;
            goods.isFormat = true;
            goods.execute_condition = "songhuo";
            goods.execute_value = 10;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1173", goods);

            goods = new TaskTemplate();
            goods.key = "1174";
            goods.task_guide = 6012;
            goods.parent_task = 1173;
            goods.isFormat = true;
            goods.execute_condition = "songhuo";
            goods.execute_value = 12;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 1;
            goods.value = "500";
            msData.Add("1174", goods);

            // Rows 2001 to 2011 form one eleven-step chain under 6013, with execute_value rising
            // by 5 from 5 to 55. value comes in bands: 5 for four rows, 10 for four rows, then 15
            // for three rows.
            goods = new TaskTemplate();
            goods.key = "2001";
            goods.task_guide = 6013;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "shipu";
            goods.execute_value = 5;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 20;
            goods.reward = 2;
            goods.value = "5";
            msData.Add("2001", goods);

            goods = new TaskTemplate();
            goods.key = "2002";
            goods.task_guide = 6013;
            goods.parent_task = 2001;
            goods.isFormat = true;
            goods.execute_condition = "shipu";
            goods.execute_value = 10;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 50;
            goods.reward = 2;
            goods.value = "5";
            msData.Add("2002", goods);

            goods = new TaskTemplate();
            goods.key = "2003";
            goods.task_guide = 6013;
            goods.parent_task = 2002;
            goods.isFormat = true;
            goods.execute_condition = "shipu";
            goods.execute_value = 15;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 2;
            goods.value = "5";
            msData.Add("2003", goods);

            goods = new TaskTemplate();
            goods.key = "2004";
            goods.task_guide = 6013;
            goods.parent_task = 2003;
            goods.isFormat = true;
            goods.execute_condition = "shipu";
            goods.execute_value = 20;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 2;
            goods.value = "5";
            msData.Add("2004", goods);

            goods = new TaskTemplate();
            goods.key = "2005";
            goods.task_guide = 6013;
            goods.parent_task = 2004;
            goods.isFormat = true;
            goods.execute_condition = "shipu";
            goods.execute_value = 25;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("2005", goods);

            goods = new TaskTemplate();
            goods.key = "2006";
            goods.task_guide = 6013;
            goods.parent_task = 2005;
            goods.isFormat = true;
            goods.execute_condition = "shipu";
            goods.execute_value = 30;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("2006", goods);

            goods = new TaskTemplate();
            goods.key = "2007";
            goods.task_guide = 6013;
            goods.parent_task = 2006;
            goods.isFormat = true;
            goods.execute_condition = "shipu";
            goods.execute_value = 35;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("2007", goods);

            goods = new TaskTemplate();
            goods.key = "2008";
            goods.task_guide = 6013;
            goods.parent_task = 2007;
            goods.isFormat = true;
            goods.execute_condition = "shipu";
            goods.execute_value = 40;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("2008", goods);

            goods = new TaskTemplate();
            goods.key = "2009";
            goods.task_guide = 6013;
            goods.parent_task = 2008;
            goods.isFormat = true;
            goods.execute_condition = "shipu";
            goods.execute_value = 45;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 200;
            goods.reward = 2;
            goods.value = "15";
            msData.Add("2009", goods);

            goods = new TaskTemplate();
            goods.key = "2010";
            goods.task_guide = 6013;
            goods.parent_task = 2009;
            goods.isFormat = true;
            goods.execute_condition = "shipu";
            goods.execute_value = 50;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 200;
            goods.reward = 2;
            goods.value = "15";
            msData.Add("2010", goods);

            goods = new TaskTemplate();
            goods.key = "2011";
            goods.task_guide = 6013;
            goods.parent_task = 2010;
            goods.isFormat = true;
            goods.execute_condition = "shipu";
            goods.execute_value = 55;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 200;
            goods.reward = 2;
            goods.value = "15";
            msData.Add("2011", goods);

            // Rows 2501 to 2516 repeat the four-by-four layout of 1020 to 1087 under guides 6014
            // to 6017. They keep the same execute_id order (1, 3, 2, 4) and steps (5, 10, 15, 25),
            // but use a different condition tag, value from 1500 to 3000, and exp of 50, 100, 150,
            // 200.
            goods = new TaskTemplate();
            goods.key = "2501";
            goods.task_guide = 6014;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "quanbushengji";
            goods.execute_value = 5;
            goods.execute_id = 1;
            goods.active = 0;
            goods.exp = 50;
            goods.reward = 1;
            goods.value = "1500";
            msData.Add("2501", goods);

            goods = new TaskTemplate();
            goods.key = "2502";
            goods.task_guide = 6014;
            // These chains link the same way, from 2502 back to 2501 and on to 2504. The first row
            // under each guide has parent_task 0.
            goods.parent_task = 2501;
            goods.isFormat = true;
            goods.execute_condition = "quanbushengji";
            goods.execute_value = 10;
            goods.execute_id = 1;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 1;
            goods.value = "2000";
            msData.Add("2502", goods);

            goods = new TaskTemplate();
            goods.key = "2503";
            goods.task_guide = 6014;
            goods.parent_task = 2502;
            goods.isFormat = true;
            goods.execute_condition = "quanbushengji";
            goods.execute_value = 15;
            goods.execute_id = 1;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 1;
            goods.value = "2500";
            msData.Add("2503", goods);

            goods = new TaskTemplate();
            goods.key = "2504";
            goods.task_guide = 6014;
            goods.parent_task = 2503;
            goods.isFormat = true;
            goods.execute_condition = "quanbushengji";
            goods.execute_value = 25;
            goods.execute_id = 1;
            goods.active = 0;
            goods.exp = 200;
            goods.reward = 1;
            goods.value = "3000";
            msData.Add("2504", goods);

            // The 6015 chain uses execute_id 3 and the same steps and amounts as 6014.
            goods = new TaskTemplate();
            goods.key = "2505";
            goods.task_guide = 6015;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "quanbushengji";
            goods.execute_value = 5;
            goods.execute_id = 3;
            goods.active = 0;
            goods.exp = 50;
            goods.reward = 1;
            goods.value = "1500";
            msData.Add("2505", goods);

            goods = new TaskTemplate();
            goods.key = "2506";
            goods.task_guide = 6015;
            goods.parent_task = 2505;
            goods.isFormat = true;
            goods.execute_condition = "quanbushengji";
            goods.execute_value = 10;
            goods.execute_id = 3;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 1;
            goods.value = "2000";
            msData.Add("2506", goods);

            goods = new TaskTemplate();
            goods.key = "2507";
            goods.task_guide = 6015;
            goods.parent_task = 2506;
            goods.isFormat = true;
            goods.execute_condition = "quanbushengji";
            goods.execute_value = 15;
            goods.execute_id = 3;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 1;
            goods.value = "2500";
            msData.Add("2507", goods);

            goods = new TaskTemplate();
            goods.key = "2508";
            goods.task_guide = 6015;
            goods.parent_task = 2507;
            goods.isFormat = true;
            goods.execute_condition = "quanbushengji";
            goods.execute_value = 25;
            goods.execute_id = 3;
            goods.active = 0;
            goods.exp = 200;
            goods.reward = 1;
            goods.value = "3000";
            msData.Add("2508", goods);

            // The 6016 chain uses execute_id 2 and the same steps and amounts as 6014.
            goods = new TaskTemplate();
            goods.key = "2509";
            goods.task_guide = 6016;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "quanbushengji";
            goods.execute_value = 5;
            goods.execute_id = 2;
            goods.active = 0;
            goods.exp = 50;
            goods.reward = 1;
            goods.value = "1500";
            msData.Add("2509", goods);

            goods = new TaskTemplate();
            goods.key = "2510";
            goods.task_guide = 6016;
            goods.parent_task = 2509;
            goods.isFormat = true;
            goods.execute_condition = "quanbushengji";
            goods.execute_value = 10;
            goods.execute_id = 2;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 1;
            goods.value = "2000";
            msData.Add("2510", goods);

            goods = new TaskTemplate();
            goods.key = "2511";
            goods.task_guide = 6016;
            goods.parent_task = 2510;
            goods.isFormat = true;
            goods.execute_condition = "quanbushengji";
            goods.execute_value = 15;
            goods.execute_id = 2;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 1;
            goods.value = "2500";
            msData.Add("2511", goods);

            goods = new TaskTemplate();
            goods.key = "2512";
            goods.task_guide = 6016;
            goods.parent_task = 2511;
            goods.isFormat = true;
            goods.execute_condition = "quanbushengji";
            goods.execute_value = 25;
            goods.execute_id = 2;
            goods.active = 0;
            goods.exp = 200;
            goods.reward = 1;
            goods.value = "3000";
            msData.Add("2512", goods);

            // The 6017 chain uses execute_id 4 and is the last chain of this four-by-four block.
            goods = new TaskTemplate();
            goods.key = "2513";
            goods.task_guide = 6017;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "quanbushengji";
            goods.execute_value = 5;
            goods.execute_id = 4;
            goods.active = 0;
            goods.exp = 50;
            goods.reward = 1;
            goods.value = "1500";
            msData.Add("2513", goods);

            goods = new TaskTemplate();
            goods.key = "2514";
            goods.task_guide = 6017;
            goods.parent_task = 2513;
            goods.isFormat = true;
            goods.execute_condition = "quanbushengji";
            goods.execute_value = 10;
            goods.execute_id = 4;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 1;
            goods.value = "2000";
            msData.Add("2514", goods);

            goods = new TaskTemplate();
            goods.key = "2515";
            goods.task_guide = 6017;
            goods.parent_task = 2514;
            goods.isFormat = true;
            goods.execute_condition = "quanbushengji";
            goods.execute_value = 15;
            goods.execute_id = 4;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 1;
            goods.value = "2500";
            msData.Add("2515", goods);

            goods = new TaskTemplate();
            goods.key = "2516";
            goods.task_guide = 6017;
            goods.parent_task = 2515;
            goods.isFormat = true;
            goods.execute_condition = "quanbushengji";
            goods.execute_value = 25;
            goods.execute_id = 4;
            goods.active = 0;
            goods.exp = 200;
            goods.reward = 1;
            goods.value = "3000";
            msData.Add("2516", goods);

            // Rows 2517 to 2528 mirror the three-step chains at 1100 to 1150 under guides 6018 to
            // 6021. They use the same execute_id ranges in the same order, but a different tag and
            // exp of 100, 150, 200 on each chain.
            goods = new TaskTemplate();
            goods.key = "2517";
            goods.task_guide = 6018;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "quanbujinjie";
            goods.execute_value = 1;
            goods.execute_id = 103;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 2;
            goods.value = "5";
            msData.Add("2517", goods);

            goods = new TaskTemplate();
            goods.key = "2518";
            goods.task_guide = 6018;
            goods.parent_task = 2517;
            goods.isFormat = true;
            goods.execute_condition = "quanbujinjie";
            goods.execute_value = 1;
            goods.execute_id = 104;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("2518", goods);

            goods = new TaskTemplate();
            goods.key = "2519";
            goods.task_guide = 6018;
            goods.parent_task = 2518;
            goods.isFormat = true;
            goods.execute_condition = "quanbujinjie";
            goods.execute_value = 1;
            goods.execute_id = 105;
            goods.active = 0;
            goods.exp = 200;
            goods.reward = 2;
            goods.value = "15";
            msData.Add("2519", goods);

            goods = new TaskTemplate();
            goods.key = "2520";
            goods.task_guide = 6019;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "quanbujinjie";
            goods.execute_value = 1;
            goods.execute_id = 303;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 2;
            goods.value = "5";
            msData.Add("2520", goods);

            goods = new TaskTemplate();
            goods.key = "2521";
            goods.task_guide = 6019;
            goods.parent_task = 2520;
            goods.isFormat = true;
            goods.execute_condition = "quanbujinjie";
            goods.execute_value = 1;
            goods.execute_id = 304;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("2521", goods);

            goods = new TaskTemplate();
            goods.key = "2522";
            goods.task_guide = 6019;
            goods.parent_task = 2521;
            goods.isFormat = true;
            goods.execute_condition = "quanbujinjie";
            goods.execute_value = 1;
            goods.execute_id = 305;
            goods.active = 0;
            goods.exp = 200;
            goods.reward = 2;
            goods.value = "15";
            msData.Add("2522", goods);

            // From 6020 on, value starts at 10 and ends at 20, one band above the 5 to 15 used by
            // 6018 and 6019.
            goods = new TaskTemplate();
            goods.key = "2523";
            goods.task_guide = 6020;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "quanbujinjie";
            goods.execute_value = 1;
            goods.execute_id = 203;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("2523", goods);

            goods = new TaskTemplate();
            goods.key = "2524";
            goods.task_guide = 6020;
            goods.parent_task = 2523;
            goods.isFormat = true;
            goods.execute_condition = "quanbujinjie";
            goods.execute_value = 1;
            goods.execute_id = 204;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 2;
            goods.value = "15";
            msData.Add("2524", goods);

            goods = new TaskTemplate();
            goods.key = "2525";
            goods.task_guide = 6020;
            goods.parent_task = 2524;
            goods.isFormat = true;
            goods.execute_condition = "quanbujinjie";
            goods.execute_value = 1;
            goods.execute_id = 205;
            goods.active = 0;
            goods.exp = 200;
            goods.reward = 2;
            goods.value = "20";
            msData.Add("2525", goods);

            goods = new TaskTemplate();
            goods.key = "2526";
            goods.task_guide = 6021;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "quanbujinjie";
            goods.execute_value = 1;
            goods.execute_id = 403;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("2526", goods);

            goods = new TaskTemplate();
            goods.key = "2527";
            goods.task_guide = 6021;
            goods.parent_task = 2526;
            goods.isFormat = true;
            goods.execute_condition = "quanbujinjie";
            goods.execute_value = 1;
            goods.execute_id = 404;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 2;
            goods.value = "15";
            msData.Add("2527", goods);

            goods = new TaskTemplate();
            goods.key = "2528";
            goods.task_guide = 6021;
            goods.parent_task = 2527;
            goods.isFormat = true;
            goods.execute_condition = "quanbujinjie";
            goods.execute_value = 1;
            goods.execute_id = 405;
            goods.active = 0;
            goods.exp = 200;
            goods.reward = 2;
            goods.value = "20";
            msData.Add("2528", goods);

            // Rows 2529 to 2541 form the last and longest chain, thirteen steps under 6022.
            // execute_value rises by 3 from 3 to 15, then by 2 from 15 to 29, and the last step
            // goes to 30.
            goods = new TaskTemplate();
            goods.key = "2529";
            goods.task_guide = 6022;
            goods.parent_task = 0;
            goods.isFormat = true;
            goods.execute_condition = "level";
            goods.execute_value = 3;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 15;
            goods.reward = 2;
            goods.value = "5";
            msData.Add("2529", goods);

            goods = new TaskTemplate();
            goods.key = "2530";
            goods.task_guide = 6022;
            goods.parent_task = 2529;
            goods.isFormat = true;
            goods.execute_condition = "level";
            goods.execute_value = 6;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 25;
            goods.reward = 2;
            goods.value = "5";
            msData.Add("2530", goods);

            goods = new TaskTemplate();
            goods.key = "2531";
            goods.task_guide = 6022;
            goods.parent_task = 2530;
            goods.isFormat = true;
            goods.execute_condition = "level";
            goods.execute_value = 9;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 50;
            goods.reward = 2;
            goods.value = "5";
            msData.Add("2531", goods);

            goods = new TaskTemplate();
            goods.key = "2532";
            goods.task_guide = 6022;
            goods.parent_task = 2531;
            goods.isFormat = true;
            goods.execute_condition = "level";
            goods.execute_value = 12;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 2;
            goods.value = "5";
            msData.Add("2532", goods);

            goods = new TaskTemplate();
            goods.key = "2533";
            goods.task_guide = 6022;
            goods.parent_task = 2532;
            goods.isFormat = true;
            goods.execute_condition = "level";
            goods.execute_value = 15;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 100;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("2533", goods);

            goods = new TaskTemplate();
            goods.key = "2534";
            goods.task_guide = 6022;
            goods.parent_task = 2533;
            goods.isFormat = true;
            goods.execute_condition = "level";
            goods.execute_value = 17;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("2534", goods);

            goods = new TaskTemplate();
            goods.key = "2535";
            goods.task_guide = 6022;
            goods.parent_task = 2534;
            goods.isFormat = true;
            goods.execute_condition = "level";
            goods.execute_value = 19;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 150;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("2535", goods);

            goods = new TaskTemplate();
            goods.key = "2536";
            goods.task_guide = 6022;
            goods.parent_task = 2535;
            goods.isFormat = true;
            goods.execute_condition = "level";
            goods.execute_value = 21;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 200;
            goods.reward = 2;
            goods.value = "10";
            msData.Add("2536", goods);

            goods = new TaskTemplate();
            goods.key = "2537";
            goods.task_guide = 6022;
            goods.parent_task = 2536;
            goods.isFormat = true;
            goods.execute_condition = "level";
            goods.execute_value = 23;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 200;
            goods.reward = 2;
            goods.value = "15";
            msData.Add("2537", goods);

            goods = new TaskTemplate();
            goods.key = "2538";
            goods.task_guide = 6022;
            goods.parent_task = 2537;
            goods.isFormat = true;
            goods.execute_condition = "level";
            goods.execute_value = 25;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 250;
            goods.reward = 2;
            goods.value = "15";
            msData.Add("2538", goods);

            goods = new TaskTemplate();
            goods.key = "2539";
            goods.task_guide = 6022;
            goods.parent_task = 2538;
            goods.isFormat = true;
            goods.execute_condition = "level";
            goods.execute_value = 27;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 250;
            goods.reward = 2;
            goods.value = "15";
            msData.Add("2539", goods);

            goods = new TaskTemplate();
            goods.key = "2540";
            goods.task_guide = 6022;
            goods.parent_task = 2539;
            goods.isFormat = true;
            goods.execute_condition = "level";
            goods.execute_value = 29;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 250;
            goods.reward = 2;
            goods.value = "20";
            msData.Add("2540", goods);

            goods = new TaskTemplate();
            goods.key = "2541";
            goods.task_guide = 6022;
            goods.parent_task = 2540;
            goods.isFormat = true;
            goods.execute_condition = "level";
            // The final step adds only 1, so execute_value ends at 30 rather than 31. No row names
            // 2541 as its parent, so it closes the chain.
            goods.execute_value = 30;
            goods.execute_id = 0;
            goods.active = 0;
            goods.exp = 300;
            goods.reward = 2;
            goods.value = "20";
            msData.Add("2541", goods);

        }

        // Returned on every call, whether or not this call did the fill.
        return msData;
    }
    
    /**
	 *方法功能：通过主键字段查询数据
	 */
    public static TaskTemplate Tem(params object[] keys)
    {
        // Exact-key lookup: joins the arguments with colons and returns the matching row, or null
        // when no key equals the result. Dic runs first so a lookup never meets an unfilled table.
        Dic();
        // The first argument seeds the key. A call with no arguments throws on keys[0], and a null
        // first argument throws on ToString. Tem(1) and Tem("1") both build "1", and Tem(1001)
        // builds "1001".
        System.Text.StringBuilder _vertify = new System.Text.StringBuilder(keys[0].ToString());
        if (keys.Length > 1)
        {
            // Each further part is added after a colon, so Tem(1, 2) builds "1:2". Since no key
            // here contains a colon, any call with two or more arguments returns null.
            for (int i = 1; i < keys.Length; i++)
            {
                _vertify.Append(":").Append(keys[i].ToString());
            }
        }
        TaskTemplate _tem;
        // TryGetValue turns a miss into null instead of the exception the dictionary indexer would
        // throw for an absent key. For example, Tem(0), as on a chain root's parent_task, builds
        // "0" and returns null.
        if (msData.TryGetValue(_vertify.ToString(), out _tem))
        {
            // Returns the shared row itself, so changing its fields changes what every later Tem,
            // Lis or Dic caller sees.
            return _tem;
        }
        // A miss comes back as null rather than an exception, so callers must check the result
        // before reading its fields.
        return null;
    }
}
