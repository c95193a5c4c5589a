/*
 * Shop panel that shows one row per entry of UserDataManager.instance.ShopGoods under GoodContent.
 * OnOpen reuses existing children by position, clones the hidden GoodClone template when it runs
 * out, and has InitClone fill each row's icon, name, count, price, buy button and select button.
 * Buying charges gems, grants the item, hides the row and removes the item from the shared list.
 * The flush button plays a reward ad and, on success, regenerates the goods and calls Open again.
 * The ShopFlushWhenTimeDown event, registered in RegisterUIEvent and unregistered in OnClose, also
 * calls Open.
 */
namespace QFramework
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.UI;

	public class UIShopPanel : UIPanel
	{
		public const string NAME = "UIShopPanel";
		
		[SerializeField]
		public UnityEngine.UI.Button BtnClose;
		[SerializeField]
		public UnityEngine.UI.Text Text_FlushTime;
		[SerializeField]
		public UnityEngine.UI.Button BtnFlush;
		[SerializeField]
		public RectTransform GoodContent;
		[SerializeField]
		public ShopClone GoodClone;
		[SerializeField]
		public UnityEngine.UI.Text LocalTextDes;
        

		private UIShopPanelData mPrivateData = null;

		public UIShopPanelData mData
		{
			// Reading mData never yields null: the first read creates an empty data object and
			// keeps it.
			get     { return mPrivateData ?? (mPrivateData = new UIShopPanelData()); }
			set
			{
				// The base class's mUIData and this typed field always receive the same object.
				mUIData     = value;
				mPrivateData = value;
			}
		}

		protected override void ClearUIComponents()
		{
			BtnClose = null;
			Text_FlushTime = null;
			BtnFlush = null;
			GoodContent = null;
			GoodClone = null;
			LocalTextDes = null;
			mData = null;
		}

		protected override void ProcessMsg(int eventId, QMsg msg)
		{
		}

		protected override void OnInit(IUIData uiData)
		{
			// A null or differently typed argument falls back to a new empty UIShopPanelData.
			mData = uiData as UIShopPanelData ?? new UIShopPanelData();
		}

		protected override void OnOpen(IUIData uiData)
		{
			// Rows are reused from existing children by position and are only instantiated when
			// the list is longer than the pool. Extra rows left over from an earlier, longer list
			// are hidden after the loop.
			RectTransform content = GoodContent;
			Transform clone = GoodClone.transform;
			int index = 0;
			clone.gameObject.SetActive(false);
			LocalTextDes.text = "";
			// This is the live list; buying removes from it, so the next Open builds one row
			// fewer.
			List<Item> ShopGoods = UserDataManager.instance.ShopGoods;
			for (int i = 0; i < ShopGoods.Count; i++)
			{
				Item item = ShopGoods[i];
				Transform child;
				// Every item takes a row, so index always equals i; with 3 children and 5 goods,
				// rows 0 to 2 are reused and two are cloned.
				if (index < content.childCount)
				{
					child = content.GetChild(index);
					child.gameObject.SetActiveOptimize(true);
				}
				else
				{
					// New rows are cloned from the hidden template, so they are switched on here.
					GameObject row = UnityEngine.Object.Instantiate(clone).gameObject;
					row.SetActive(true);
					child = row.transform;
					// SetParent keeps the world transform by default, which can change local
					// scale, so scale is reset after it.
					child.SetParent(content);
					child.localScale = Vector3.one;
				}
				
				++index;
				InitClone(child,item);
			}
			// With 5 children and 3 goods, this hides children 3 and 4.
			for (int i = index; i < content.childCount; i++)
			{
				content.GetChild(i).gameObject.SetActiveOptimize(false);
			}

			// Selecting the first row fills in the description text; with no goods it stays empty.
			if (ShopGoods.Count > 0)
				content.GetChild(0).Find("IconBg").GetComponent<Button>().onClick.Invoke();
		} 
		
		protected override void RegisterUIEvent()
		{
			base.RegisterUIEvent();
			BtnClose.onClick.AddListener(() =>
			{
				CloseSelf();
			});
			BtnFlush.onClick.AddListener(() =>
			{
				// Only a successful ad regenerates the goods and rebuilds the rows; when isSuc is
				// false nothing changes.
				AdsManager.ShowRewardAds(AdsManager.ERewardVideoType.RewardVideoReward_shopFlush, null,(isSuc) =>
				{
					if (isSuc)
					{
						ItemManager.instance.FlushShopGoods();
						Open();
					}
				});
			});
			EventMgr.Register((int)EGameEvent.ShopFlushWhenTimeDown,OnFlushShopWhenTimeDown);
		}

		void OnFlushShopWhenTimeDown()
		{
			Open();
		}

		/// <summary>
		/// Finds widgets by fixed child paths, so every row must contain them. Ids that parse to 10
		/// or less use an atlas icon and the MysteryShopTemplate price; higher ids go through
		/// GetCookbookIdByChipId to a cookbook. int.Parse throws on a non-numeric id.
		/// </summary>
		void InitClone(Transform child,Item item)
		{
			var config = ItemTemplate.Tem(item.Id);
			
			Text Text_name = child.Find("IconBg/Text_Name").GetComponent<Text>();
			Image Icon = child.Find("IconBg/Icon").GetComponent<Image>();
			Text Text_Num = child.Find("IconBg/BtnBuy_coin/Text_Num").GetComponent<Text>();
			Button Button_BtnBuy_coin = child.Find("IconBg/BtnBuy_coin").GetComponent<Button>();
			Text Num = child.Find("IconBg/Num").GetComponent<Text>();
			Button Button_IconBg = child.Find("IconBg").GetComponent<Button>();
			GameObject cur = child.Find("IconBg/Cur").gameObject;

			Icon.sprite = int.Parse(item.Id) <= 10 ? 
				UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game2, config.icon) : 
				UGUITool.LoadSprite(string.Format("sprites/{0}",CookbookTemplate.Tem(ItemManager.instance.GetCookbookIdByChipId(item.Id)).cookbook_icon));
			Icon.SetNativeSize();
			Text_name.text = Localization.Get(config.item_name.ToString()); 
			Num.text  = item.Num.ToString();
			// All low ids cost the same at a given farmhouse level; higher ids cost their
			// cookbook's sellPrice.
			float useNum = int.Parse(item.Id) <= 10 ? MysteryShopTemplate.Tem(UserDataManager.instance.FarmhouseLv.ToString()).value : CookbookTemplate.Tem(ItemManager.instance.GetCookbookIdByChipId(item.Id)).sellPrice;
			Text_Num.text = useNum.ToString();
			cur.SetActiveOptimize(false);
			
			// Rows are reused across opens, so old listeners are dropped before new ones are
			// added.
			Button_BtnBuy_coin.onClick.RemoveAllListeners();
			Button_BtnBuy_coin.onClick.AddListener(()=>
			{
				// The price is always charged in gems; when TryUseMoney returns false the click
				// does nothing.
				if (CoinManager.instance.TryUseMoney(MontyType.gem, useNum, UseCoinSourceType.shop, UseGemSourceType.shop))
				{
					if (int.Parse(item.Id) <= 10)
					{
						UIGetRewardPanelData rewardPanelData = new UIGetRewardPanelData();
						rewardPanelData.items = new List<Item>();
						rewardPanelData.items.Add(item);
						rewardPanelData.type = GetRewardSourceType.shenmishangdian;
						UIMgr.OpenPanel<UIGetRewardPanel>(rewardPanelData);
					}
					else
					{
						ItemManager.instance.AddCookBookChip(item.Id, 1, 0);
					}
					// The row is only hidden, so the next Open can reuse it.
					child.gameObject.SetActive(false);
					UserDataManager.instance.ShopGoods.Remove(item);
					UserDataManager.instance.Daily_isGoumaihuowu = true;
				}
			});
					
			Button_IconBg.onClick.RemoveAllListeners();
			Button_IconBg.onClick.AddListener(() =>
			{
				// Clearing every row's highlight first leaves exactly one row marked.
				FlushAllCur();
				cur.SetActiveOptimize(true);
				// Higher-id descriptions are format strings filled with the cookbook's
				// chipNeedNum.
				LocalTextDes.text = int.Parse(item.Id) <= 10 ? Localization.Get(config.item_des.ToString()) :  
				string.Format(Localization.Get(config.item_des.ToString()),CookbookTemplate.Tem(ItemManager.instance.GetCookbookIdByChipId(item.Id)).chipNeedNum);
			});
		}

		/// <summary>
		/// Also touches hidden rows; a child without IconBg/Cur makes Find return null and the call
		/// throw.
		/// </summary>
		void FlushAllCur()
		{
			RectTransform content = GoodContent;
			for (int i = 0; i < content.childCount; i++)
			{
				content.GetChild(i).Find("IconBg/Cur").gameObject.SetActive(false);
			}
		}
		
		protected override void OnShow()
		{
		}
		protected override void OnHide()
		{
			
		}
		protected override void OnClose()
		{
			EventMgr.Unregister((int)EGameEvent.ShopFlushWhenTimeDown,OnFlushShopWhenTimeDown);
		}

		void Update()
		{
			// Runs every frame; ShopFlushCD is cast to int, so fractional seconds are dropped.
			Text_FlushTime.text = Localization.Get("1027") + GameCommon.TransTimeSecondIntToString((int)UserDataManager.instance.ShopFlushCD,true);
		}
	}
}
