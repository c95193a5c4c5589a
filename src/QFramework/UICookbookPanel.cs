/*
 * Shows the cookbook as a list of recipe entries plus a detail section for the selected recipe.
 * OnOpen sorts all recipe configs and reuses or clones list children for those that have an icon.
 * It hides the leftover children and clicks the first child to select it. An entry click reaches
 * FlushTop, which stores the chosen config and entry in m_curConfig and m_curClone for BtnOpen.
 * BtnOpen records the recipe as owned, opens UIGetCookbookPanel, and refreshes the entry and the
 * details. OnDestroy sends a tracking event with counts of owned recipes and unused chips.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace QFramework
{
	public partial class UICookbookPanel : UIPanel
	{
		protected override void OnInit(IUIData uiData)
		{
			mData = uiData as UICookbookPanelData ?? new UICookbookPanelData();

		}
		
		
        /// <summary>
        /// Hides the Cur highlight on every child that has a CookBookClone, including children
        /// hidden by OnOpen; other children are skipped.
        /// </summary>
        internal void ResetAllCur()
        {
            if (Content.childCount > 0)
            {
                for (int i = 0; i < Content.childCount; i++)
                {
                    CookBookClone clone = Content.GetChild(i).GetComponent<CookBookClone>();
                    if (clone != null)
                    {
                        clone.Cur.gameObject.SetActive(false);
                    }
                }
            }
        }

        CookbookTemplate m_curConfig = null;
        CookBookClone m_curClone = null;
        /// <summary>
        /// A null clone keeps the previous m_curClone, so BtnOpen still refreshes the last selected
        /// entry.
        /// </summary>
        internal void FlushTop(CookbookTemplate config, CookBookClone clone = null)
        {
            m_curConfig = config;
            if (clone != null)
            {
                m_curClone = clone;
            }
            bool had = UserDataManager.instance.IsHaveInCookbookKeys(config.key);
            Text_Name.text = GameCommon.InsertFormat(Localization.Get(config.cookbook_name.ToString()), 1, "\n");
            Text_Des.text = GetDesText(config);
            string nameById = GlobalManager.instance.GetQualityNameById(config.cookbook_type);
            if (nameById.IsNotNullAndEmpty())
            {
                Text_Quality.transform.parent.gameObject.SetActive(true);
                Text_Quality.text = nameById;
            }
            else
            {
                Text_Quality.transform.parent.gameObject.SetActive(false);
            }
            Icon.sprite = UGUITool.LoadSprite($"sprites/{ config.cookbook_icon }");
            Icon.SetNativeSize();
            Text_Num.gameObject.SetActiveOptimize(!had);
            Text_Num.text = $"{ItemManager.instance.GetNum_CookBookChip(config.chipItemId)}/{config.chipNeedNum}";

            // Uses the same rule as the entry's Red marker: the recipe is unowned and the chip
            // count reaches chipNeedNum.
            BtnOpen.gameObject.SetActiveOptimize(!had && ItemManager.instance.GetNum_CookBookChip(config.chipItemId) >= config.chipNeedNum);
            FlushBtns(config);
        }

        /// <summary>
        /// Joins the localized names of the items listed in config.itemID with commas. That string
        /// fills the "1050" format, and the localized description fills "1051", on two lines.
        /// </summary>
        string GetDesText(CookbookTemplate config)
        {
            string itemStr = "";
            var items = GameCommon.StringToList_comma(config.itemID);
            if(items != null && items.Count > 0)
            {
                foreach (var item in items)
                {
                    itemStr += Localization.Get(ItemTemplate.Tem(item).item_name.ToString());
                    itemStr += ",";
                }
            }
            if (itemStr.Length > 0)
            {
                // Removes the trailing comma, so "NameA,NameB," becomes "NameA,NameB"; with no
                // items, an empty string goes into the format.
                itemStr = itemStr.Remove(itemStr.Length - 1,1);
            }
            


            return string.Format("{0}\n{1}", string.Format(Localization.Get("1050"), itemStr), string.Format(Localization.Get("1051"), Localization.Get(config.cookbook_des.ToString())));
        }

        void FlushBtns(CookbookTemplate config)
        {
            

        }

        protected override void OnOpen(IUIData uiData)
        {
            MagicTavernHelper.Track("menu", 1, "", UserDataManager.instance.CumulativeTime, "", "");
            var content = Content;
            var tf = Clone.transform;
            int count = 0;
            var configs = CookbookTemplate.Lis();
            // Owned recipes score 1000, others score 1 plus their chip count, and the negated
            // compare sorts from high to low. Scores 1000, 4 (3 chips) and 1 (no chips) come out
            // in that order.
            configs.Sort((a, b) =>
            {
                int numA = (UserDataManager.instance.IsHaveInCookbookKeys(a.key)) ? 1000 : 1 + ItemManager.instance.GetNum_CookBookChip(a.chipItemId);
                int numB = (UserDataManager.instance.IsHaveInCookbookKeys(b.key)) ? 1000 : 1 + ItemManager.instance.GetNum_CookBookChip(b.chipItemId);
                return -numA.CompareTo(numB);
            });
            for (int i = 0; i < configs.Count; i++)
            {
                var config = configs[i];
                // Configs without an icon get no entry; count advances only for used entries, so
                // the filled children stay contiguous from index 0.
                if (config!=null && !string.IsNullOrEmpty(config.cookbook_icon))
                {
                    Transform go = null;
                    // Existing children are reused first, and the Clone template is copied only
                    // when the list needs more.
                    if (count < content.childCount)
                    {
                        go = content.GetChild(count);
                        go.gameObject.SetActiveOptimize(true);

                    }
                    else
                    {
                        go = Instantiate(tf).transform;
                        go.SetParent(content);
                        // SetParent keeps world scale by default, so the local scale is reset to
                        // one.
                        go.localScale = Vector3.one;
                    }
                    go.gameObject.name = "cook" + config.key;
                    go.GetComponent<CookBookClone>().Init(config.key, this);
                    count++;
                }
            }
            // Hides children left over from an earlier open that had more entries.
            if(content.childCount > count)
            {
                for (int i = count; i < content.childCount; i++)
                {
                    content.GetChild(i).gameObject.SetActiveOptimize(false);
                }
            }
            if(content.childCount > 0)
            {
                // Clicking the first child selects the top entry, which fills the detail section
                // and sets m_curConfig before BtnOpen can be pressed.
                content.GetChild(0).GetComponent<Button>().onClick.Invoke();
            }
        }

        protected override void RegisterUIEvent()
        {
            base.RegisterUIEvent();

            BtnClose.onClick.AddListener(() =>  {

                CloseSelf();
            });  
            
            BtnOpen.onClick.AddListener(() =>  {
                // Depends on m_curConfig from FlushTop. The key is added first, so the following
                // Init and FlushTop read the new ownership and hide the button and marker.
                UserDataManager.instance.MyCookbookKeys.Add(m_curConfig.key);
                UIMgr.OpenPanel<UIGetCookbookPanel>(new UIGetCookbookPanelData() { cookbookKey = m_curConfig.key });
                if (m_curClone != null)
                {
                    m_curClone.Init();
                    FlushTop(m_curConfig, m_curClone);
                }
                // Runs after the key is added, so it sees the updated ownership.
                ItemManager.instance.CheckRedCookBook();
            });  
            
        }

        protected override void OnShow()
        {
        }

        protected override void OnHide()
        {
        }

        protected override void OnClose()
        {
        }

        protected override void OnBeforeDestroy()
        {
            base.OnBeforeDestroy();

        }

        /// <summary>
        /// Sums Num over chips whose recipe is unowned. Chips of 3 and 2 for unowned recipes and 4
        /// for an owned one give 5.
        /// </summary>
        private void OnDestroy()
        {
			List<Item> itemList = UserDataManager.instance.MyChips;
			int count = 0;
			foreach (var item in itemList)
			{
                if (UserDataManager.instance.IsHaveInCookbookKeys(ItemManager.instance.GetCookbookIdByChipId(item.Id)) == false)
                {
                    count += item.Num;
                }
            }

            MagicTavernHelper.Track("menu", 3, "", UserDataManager.instance.CumulativeTime, UserDataManager.instance.MyCookbookKeys.Count, count);
        }
    }
}
