/*
 * Builds a warehouse panel with two lists: one row per bag item that has a positive count, and one
 * row per known cookbook that cannot be made now. Rows are created by cloning hidden template
 * transforms under their content containers. The material list is filled first and names each row
 * after its item id, so the recipe pass can then find those rows and colour red the counts of
 * missing ingredients.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace QFramework
{
	public class UIWarehousePanel : UIPanel
	{
		public const string NAME = "UIWarehousePanel";
		
		[SerializeField] public UnityEngine.UI.Button BtnClose;
		[SerializeField] public UnityEngine.RectTransform GoodContent;
		[SerializeField] public UnityEngine.RectTransform GoodClone;
        [SerializeField] public UnityEngine.RectTransform LackContent;
        [SerializeField] public UnityEngine.RectTransform LackClone;


        private UIWarehousePanelData mPrivateData = null;
		/// <summary>
		/// The getter creates empty data on first read, so it never returns null. The setter also
		/// stores the value in the base field mUIData.
		/// </summary>
		public UIWarehousePanelData mData
		{
			get { return mPrivateData ?? (mPrivateData = new UIWarehousePanelData()); }
			set
			{
				mUIData = value;
				mPrivateData = value;
			}
		}

		protected override void ClearUIComponents()
		{
			BtnClose = null;
			GoodContent = null;
			GoodClone = null;
            LackContent = null;
            LackClone = null;
			// Goes through the setter, so the base field is cleared as well.
			mData = null;
		}

		protected override void ProcessMsg(int eventId, QMsg msg)
		{
		}


		
		protected override void OnInit(IUIData uiData)
		{
            // Input of another data type, or null, is replaced by fresh empty data.
            mData = uiData as UIWarehousePanelData ?? new UIWarehousePanelData();
            //material
            {
                var content = GoodContent;
                var clone = GoodClone.transform;
                var contentChildCount = 0;
                // The template stays hidden, so only its clones show as rows.
                clone.gameObject.SetActive(false);
                var mybag = UserDataManager.instance.MyBag;
                if (mybag == null || mybag.Count <= 0)
                {
                    // This leaves OnInit early, so an empty bag also skips the recipe list below.
                    return;
                }

                foreach (var item in mybag)
                {
                    if (item.Num <= 0)
                    {
                        continue;
                    }

                    Transform go = null;
                    // Children already under the container are reused in order, and new clones are
                    // made only past that count.
                    if (contentChildCount < content.childCount)
                    {
                        go = content.GetChild(contentChildCount);
                        go.gameObject.SetActiveOptimize(true);
                    }
                    else
                    {
                        // Cloned from the hidden template, so switched on here.
                        go = Instantiate(clone).transform;
                        go.gameObject.SetActive(true);
                        go.SetParent(content);
                        go.localScale = Vector3.one;
                    }

                    // The recipe pass finds this row by the item id.
                    go.name = item.Id;
                    var itemCfg = ItemTemplate.Tem(item.Id);
                    if (itemCfg != null)
                    {
                        go.Find("IconBg/Icon").GetComponent<Image>().sprite =
                            UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game2, itemCfg.icon);
                    }

                    go.Find("IconBg/Text_Num").GetComponent<Text>().text = item.Num.ToString();

                    contentChildCount += 1;
                }
                
            }

            //recipe
            {
                var content = LackContent;
                var clone = LackClone.transform;
                clone.gameObject.SetActive(false);
                var myCookbooks = UserDataManager.instance.MyCookbookKeys;
                // Unlike the material rows, every lacking cookbook gets a new clone, with no
                // reuse.
                for (int index = 0; index < myCookbooks.Count; index++)
                {
                    var cookbookName = myCookbooks[index];
                    // Cookbooks whose ingredients are all on hand are skipped.
                    if (ItemManager.instance.CheckItemIsEnough(cookbookName))
                    {
                        continue;
                    }

                    var cookbookCfg = CookbookTemplate.Tem(cookbookName);
                    var go = Instantiate(clone).gameObject;
                    go.SetActive(true);
                    var transform = go.transform;
                    transform.SetParent(content);
                    transform.localScale = Vector3.one;
                    transform.Find("IconBg/Icon").GetComponent<Image>().sprite =
                        UGUITool.LoadSprite(string.Format("sprites/{0}",
                            cookbookCfg.cookbook_icon));
                    transform.Find("IconBg/Icon").GetComponent<Image>().SetNativeSize();
                    transform.Find("IconBg/Text_").GetComponent<Text>().text = Localization.Get(cookbookCfg.cookbook_name.ToString());

                    // itemID and item_num are comma lists paired by position: "a,b" with "2,3"
                    // means 2 of a and 3 of b.
                    var itemCfgDataList = GameCommon.StringToList_comma(cookbookCfg.itemID);
                    
                    var numCfgDataList = GameCommon.StringToList_comma(cookbookCfg.item_num);

                    if (itemCfgDataList != null && itemCfgDataList.Count > 0)
                    {
                        for (int itemIndex = 0; itemIndex < itemCfgDataList.Count; itemIndex++)
                        {
                            var itemId = itemCfgDataList[itemIndex];
                            // int.Parse throws on a non-numeric entry.
                            var num = int.Parse(numCfgDataList[itemIndex]);
                            if (!ItemManager.instance.IsItemHaveEnoughInMyBag(itemId, num))
                            {
                                // The row exists only if the material pass listed the item, which
                                // means it has a positive count.
                                var trans = GoodContent.Find(itemId);
                                if(trans != null)
                                    trans.Find("IconBg/Text_Num").GetComponent<Text>().color = Color.red;
                            }
                        }
                    }
                }
            }
            
        }

		protected override void RegisterUIEvent()
		{
			base.RegisterUIEvent();
			// The close button shuts this panel.
			BtnClose.onClick.AddListener(() =>
			{
				CloseSelf();
			});
		}

		protected override void OnOpen(IUIData uiData)
		{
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
	}
}
