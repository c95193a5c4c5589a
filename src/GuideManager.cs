/*
 * Opens the guide panel when NOTIFY_GUIDE carries a trigger type, once RegisterEvent has
 * subscribed the handler.
 */
using UnityEngine;
using QFramework;

public class GuideManager : BaseSingleton<GuideManager>
{
    public void RegisterEvent()
    {
        EventMgr.Register<int>(ConstValue.NOTIFY_GUIDE, GuideTriggered);
    }
    private void GuideTriggered(int type)
    {
        string key = "";
        // Every template is scanned, so when several share the type, the last key wins. That key
        // must parse as an int.
        GuideTemplate.Lis().ForEach(delegate(GuideTemplate child)
        {
            if (child.triggerType == type)
            {
                key = child.key;
            }
        });
        if (!string.IsNullOrEmpty(key))
        {
            UIGameGuidePanelData data = new UIGameGuidePanelData();
            data.guideKey = int.Parse(key);
            UIMgr.OpenPanel<UIGameGuidePanel>(UILevel.Toast,data);
            
        }
        else
        {
            // 没找到引导
            Debuger.LogError("(引导条件触发，但未找到相关的key)");
        }
        
    }

}
