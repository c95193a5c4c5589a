/*
 * Keeps the player's current task keys in UserDataManager.instance.CurTasks. It seeds them with
 * the root tasks, swaps the daily tasks on reset, moves on to child tasks when a reward is
 * claimed, and checks progress to drive the task red dot. GetCurTasks fills the stored list when
 * it is null or empty. TaskGetReward and the first CheckRed read CurTasks directly, so Init or
 * GetCurTasks has to run before them. GetNumByCondition turns a condition string and execute_id
 * into a progress number. CheckRed compares that number with each template's execute_value and
 * reports the result through EventMgr.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 任务管理器
/// </summary>
public class TaskManager : BaseSingleton<TaskManager>
{
    private List<TaskTemplate> dataCache;
    public List<TaskTemplate> DataCache
    {
        // Falls back to the full template list while dataCache is null.
        get { return dataCache ?? TaskTemplate.Lis(); }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        GetCurTasks();
    }

    /// <summary>
    /// 获取当前任务
    /// </summary>
    public List<string> GetCurTasks()
    {
        // Returns the stored list object itself, so callers that add or remove keys change
        // UserDataManager's state.
        if(UserDataManager.instance.CurTasks!=null && UserDataManager.instance.CurTasks.Count>0)
        {
            return UserDataManager.instance.CurTasks;
        }

        List<string> res = new List<string>();
        foreach (TaskTemplate data in TaskTemplate.Lis())
        {
            // 添加所有一级任务
            if(data.parent_task==0)
                res.Add(data.key);
        }

        UserDataManager.instance.CurTasks = res;
        return res;
    }

    /// <summary>
    /// 重置日常任务列表
    /// </summary>
    public void ResetDailyTasks()
    {
        List<string> curTasks = GetCurTasks();
        if (curTasks!=null && curTasks.Count>0)
        {
            // Walks backwards so removals do not shift the entries still to be visited.
            for (int i= curTasks.Count-1;i>=0;i--)
            {
                string key = curTasks[i];
                TaskTemplate temp = TaskTemplate.Tem(key);
                // Removes daily tasks (active > 0) and keeps achievements and keys that have no
                // template.
                if(temp != null && temp.active > 0)
                {
                    curTasks.Remove(key);
                }
            }

        }

        foreach (var task in TaskTemplate.Lis())
        {
            // 添加所有一级任务
            if (task.parent_task == 0 && task.active>0)
                curTasks.Add(task.key);
        }

    }

    /// <summary>
    /// 根据类型获取当前任务
    /// </summary>
    public List<string> GetCurTasksByType(TaskType type)
    {
        List<string> all = GetCurTasks();
        List<string> res = new List<string>();

        if(all==null)
            return res;
        
        foreach (string id in all)
        {
            // active == 0 marks an achievement and active > 0 a daily task; any other type yields
            // an empty list, and a key without a template is in neither.
            if (type == TaskType.achievement)
            {
                if(TaskTemplate.Tem(id)?.active == 0)
                    res.Add(id);
            }
            else if (type == TaskType.daily)
            {
                if (TaskTemplate.Tem(id)?.active > 0)
                    res.Add(id);
            }
        }

        return res;
    }

    /// <summary>
    /// 领取任务奖励
    /// </summary>
    public void TaskGetReward(string taskKey)
    {
        // Claiming key "1001" removes it and then adds every template whose parent_task is 1001,
        // unlocking the next links of that chain.
        UserDataManager.instance.CurTasks.Remove(taskKey);

        DataCache.ForEach(data =>
        {
            // 如果某任务解锁，那就把任务放入CurTask中
            if (data.parent_task.ToString() == taskKey)
            {
                UserDataManager.instance.CurTasks.Add(data.key);
            } 
        });
    }

    /// <summary>
    /// 从条件获得数值
    /// </summary>
    public int GetNumByCondition(string condition, int execute_id)
    {
        int num = 0;
        switch (condition)
        {
            case "shebeigoumai":
                // execute_id packs a room and an item: 203 gives room 2 and device 3, which scores
                // 1 once that room's cur_carrierNum is above 3.
                int roomid = execute_id / 100;//房间id
                int typeid = execute_id % 100;//购买设备id

                if(UserDataManager.instance.RoomDatas.Count< roomid)
                {
                    num = 0;
                    break;
                }

                if (UserDataManager.instance.RoomDatas[roomid].cur_carrierNum > typeid)
                {
                    num= 1;
                }
                else
                {
                    num= 0;
                }

                break;
            case "renyishengji":
                // Here execute_id indexes the room directly rather than being split.
                num = UserDataManager.instance.RoomDatas[execute_id].GetTheMaxSeatLevel();
                break;
            case "renyijinjie":
                int anyStageRoomId = execute_id / 100;//房间id
                int anyStageId = execute_id % 100;//进阶id

                if (UserDataManager.instance.RoomDatas.Count < anyStageRoomId)
                {
                    num = 0;
                    break;
                }

                // 105 gives room 1 and stage 5; a highest seat stage of 4 passes because 4 + 1 is
                // not below 5.
                if (UserDataManager.instance.RoomDatas[anyStageRoomId].GetTheMaxSeatStage()+1 < anyStageId)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }


                break;
            case "quanbushengji":
                num = UserDataManager.instance.RoomDatas[execute_id].GetTheMinSeatLevel();
                break;
            case "quanbujinjie":
                int allStageRoomId = execute_id / 100;//房间id
                int allStageId = execute_id % 100;//进阶id

                if (UserDataManager.instance.RoomDatas.Count < allStageRoomId)
                {
                    num = 0;
                    break;
                }

                // The same stage test as the case above, applied to the lowest seat stage in the
                // room, so every seat must reach it.
                if (UserDataManager.instance.RoomDatas[allStageRoomId].GetTheMinSeatStage() + 1 < allStageId)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                break;
            case "level":
                num = UserDataManager.instance.Level;
                break;
            case "shipu":
                num = UserDataManager.instance.MyCookbookKeys.Count;
                break;
            case "songhuo":
                //历史最高执行值
                num = UserDataManager.instance.FarmhouseLv;
                break;
            case "chucai":
                //历史最高执行值
                num = UserDataManager.instance.WaiterWaitTimeLv;
                break;
            case "xiaoer":
                //历史最高执行值
                num = UserDataManager.instance.WaiterNumLv;
                break;
            // Always 1, so a task with this condition and an execute_value of 1 or less counts as
            // complete whenever it is checked.
            case "qiandao":
                num = 1;
                break;
            case "shoucai":
                // Daily flags become 1 or 0 so they can be compared with execute_value like the
                // counters.
                num = UserDataManager.instance.Daily_isShoucai?1:0;
                break;
            case "goumai":
                num = UserDataManager.instance.Daily_isGoumaihuowu ? 1 : 0;
                break;
            case "fuwu":
                num = UserDataManager.instance.Daily_isFuwuzhudian ? 1 : 0;
                break;
            case "cuxiao":
                num = UserDataManager.instance.Daily_isCuxiao ? 1 : 0;
                break;
            case "zuowei":
                num = UserDataManager.instance.Daily_isShengjizuowei ? 1 : 0;
                break;
            case "kefang":
                num = UserDataManager.instance.Daily_isShengjikefang ? 1 : 0;
                break;
            case "houchu":
                num = UserDataManager.instance.Daily_isShengjihouchu ? 1 : 0;
                break;
            default:
                // Unknown conditions are logged and leave num at 0.
                Debuger.LogError("这个真没有:" + condition);
                break;
        }

        return num;
    }

    /// <summary>
    /// 检测红点,进入游戏检测一次 产生行为时检测 
    /// </summary>
    public void CheckRed()
    {
        bool res = false;
        if (UserDataManager.instance.CurTasks == null || UserDataManager.instance.CurTasks.Count <= 0)
        {
            res = false;
        }
        else
        {
            // The lambda sets the captured res and keeps going after the first match, so Track can
            // run for every satisfied task whose key IsSentedTaskKeys does not report.
            UserDataManager.instance.CurTasks.ForEach(id =>
            {
                TaskTemplate data = TaskTemplate.Tem(id);

                if (data != null)
                {
                    if (GetNumByCondition(data.execute_condition, data.execute_id) >= data.execute_value)
                    {
                        res = true;

                        if (!UserDataManager.instance.IsSentedTaskKeys(data.key))
                        {
                            MagicTavernHelper.Track("task", data.key, 1, UserDataManager.instance.CumulativeTime);
                        }
                    }
                }

            });
        }

        // 如果有日常奖励 也显示红点
        if (UserDataManager.instance.IsCanGetDailyReward)
        {
            res = true;
        }

        // Sends a single result covering both the task checks and the daily reward.
        EventMgr.Notify(EventDefine.RedShow_task, res);
    }

    /// <summary>
    /// 检测红点,进入游戏检测一次 产生行为时检测 执行任务特殊检测 比如房间开启，卡片任务
    /// </summary>
    public void CheckRed(string condition, int execute_id = -1)
    {

        // For guanqia and kapai, the default execute_id of -1 is logged as an error and the method
        // returns; other conditions pass through without any further action.
        if (condition == "guanqia" || condition == "kapai")
        {
            if (execute_id == -1)
            {
                Debug.LogError("任务检测有误！");
                return;
            }
        }

       
    }
}
