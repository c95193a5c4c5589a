namespace QFramework
{
	using UnityEngine;
	using UnityEngine.UI;

	/// <summary>
	/// Lists the items collected from the farm, the mystery shop or a task chest, one row each, and
	/// grants them: once with BtnGet, or twice after a reward video with BtnDouble.
	/// </summary>
	public class UIGetRewardPanel : UIPanel
	{
		public const string NAME = "UIGetRewardPanel";

		[SerializeField]
		public RectTransform ItemContent;
		[SerializeField]
		public RectTransform ItemClone;
		[SerializeField]
		public UnityEngine.UI.Button BtnGet;
		[SerializeField]
		public UnityEngine.UI.Button BtnDouble;


		private UIGetRewardPanelData mPrivateData = null;

		public UIGetRewardPanelData mData
		{
			get     { return mPrivateData ?? (mPrivateData = new UIGetRewardPanelData()); }
			set
			{
				mUIData     = value;
				mPrivateData = value;
			}
		}

		protected override void ClearUIComponents()
		{
			ItemContent = null;
			ItemClone = null;
			BtnGet = null;
			BtnDouble = null;
			mData = null;
		}

		protected override void ProcessMsg(int eventId, QMsg msg)
		{
		}

		protected override void OnInit(IUIData uiData)
		{
			mData = uiData as UIGetRewardPanelData ?? new UIGetRewardPanelData();
		}

		protected override void OnOpen(IUIData uiData)
		{
			// Opening again while open shows the new items.
			mData = uiData as UIGetRewardPanelData ?? mData;
			// The template row stays hidden; rows are reused by position and extra ones hidden.
			ItemClone.gameObject.SetActive(false);
			for (int i = 0; i < ItemContent.childCount; i++)
			{
				ItemContent.GetChild(i).gameObject.SetActiveOptimize(false);
			}
			for (int i = 0; i < mData.items.Count; i++)
			{
				Transform child;
				if (i < ItemContent.childCount)
				{
					child = ItemContent.GetChild(i);
				}
				else
				{
					child = Object.Instantiate(ItemClone).transform;
					child.SetParent(ItemContent);
					child.localScale = Vector3.one;
				}
				child.gameObject.SetActiveOptimize(true);
				InitClone(child, mData.items[i]);
			}
		}

		void InitClone(Transform child, Item item)
		{
			ItemTemplate config = ItemTemplate.Tem(item.Id);
			Image Icon = child.Find("Icon").GetComponent<Image>();
			Icon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game2, config.icon);
			Icon.SetNativeSize();
			child.Find("Text_Name").GetComponent<Text>().text = Localization.Get(config.item_name.ToString());
			child.Find("Text_Num").GetComponent<Text>().text = item.Num.ToString();
		}

		protected override void RegisterUIEvent()
		{
			base.RegisterUIEvent();
			BtnGet.onClick.AddListener(() =>
			{
				bool isTask = mData.type == GetRewardSourceType.renwu;
				ItemManager.instance.GetFoodToBag(mData.items, 1,
					isTask ? GetCoinSourceType.fromTasks : GetCoinSourceType.other,
					isTask ? GetGemSourceType.fromTasks : GetGemSourceType.other);
				CloseSelf();
			});
			BtnDouble.onClick.AddListener(() =>
			{
				AdsManager.ERewardVideoType videoType =
					mData.type == GetRewardSourceType.renwu ? AdsManager.ERewardVideoType.RewardVideoReward_doubleItemGet_task :
					mData.type == GetRewardSourceType.shenmishangdian ? AdsManager.ERewardVideoType.RewardVideoReward_doubleItemGet_shop :
					AdsManager.ERewardVideoType.RewardVideoReward_doubleItemGet_yizhan;
				// Nothing is granted unless the video was watched; the player can still take the
				// items once with BtnGet.
				AdsManager.ShowRewardAds(videoType, null, isSuc =>
				{
					if (isSuc)
					{
						ItemManager.instance.GetFoodToBag(mData.items, 2, GetCoinSourceType.videoReward, GetGemSourceType.videoReward);
						CloseSelf();
					}
				});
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
	}
}
