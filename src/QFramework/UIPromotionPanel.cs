/*
 * Shows the promotion cooldown as a bar and a countdown text, both redrawn every frame from
 * UserDataManager.PromotionTimeCD and capped at maxTime seconds. The isFree flag passed in decides
 * whether the free button or the ad button is shown. Both buttons end in SucCallback, which adds
 * investor_time to the cooldown, clamps it, sets the daily promotion flag and plays a gong. The ad
 * path reaches SucCallback only when the rewarded ad reports success.
 */
using UnityEngine;

namespace QFramework
{
	// Generate Id:D9CAD7CD-D344-4C96-901B-BEC47083875B
	public class UIPromotionPanel : UIPanel
	{
		public const string NAME = "UIPromotionPanel";
		
		[SerializeField]
		public UnityEngine.UI.RawImage Mask;
		[SerializeField]
		public UnityEngine.UI.Button BtnClose;
		[SerializeField]
		public UnityEngine.UI.Button BtnOkAD;
		[SerializeField]
		public UnityEngine.UI.Button BtnOkFree;
		[SerializeField]
		public UnityEngine.UI.Image LevelSlider;
		[SerializeField]
		public UnityEngine.UI.Text TextLv;
		[SerializeField]
		public UnityEngine.UI.Text TextLvMax;
		[SerializeField]
		public UnityEngine.UI.Text Text_cur;

		private UIPromotionPanelData mPrivateData;

		public UIPromotionPanelData mData
		{
			get { return mPrivateData ?? (mPrivateData = new UIPromotionPanelData()); }
			set
			{
				mUIData = value;
				mPrivateData = value;
			}
		}

		protected override void ClearUIComponents()
		{
			Mask = null;
			BtnClose = null;
			BtnOkAD = null;
			BtnOkFree = null;
			LevelSlider = null;
			TextLv = null;
			TextLvMax = null;
			Text_cur = null;
			
			mData = null;
		}

		protected override void OnInit(IUIData uiData)
		{
			mData = uiData as UIPromotionPanelData ?? new UIPromotionPanelData();
		}

		protected override void OnOpen(IUIData uiData)
		{
			// The fill is the cooldown as a share of maxTime, so 1800 seconds gives 0.5.
			LevelSlider.fillAmount = UserDataManager.instance.PromotionTimeCD / maxTime;
			
			BtnOkFree.gameObject.SetActive(mData.isFree);
			BtnOkAD.gameObject.SetActive(!mData.isFree);
		}

		/// <summary>
		/// The upper bound in seconds for PromotionTimeCD, and the denominator of the bar.
		/// </summary>
		private float maxTime = 3600;
		protected override void RegisterUIEvent()
		{
			base.RegisterUIEvent();

			BtnClose.onClick.AddListener((() =>
			{
				CloseSelf();
			}));

			BtnOkAD.onClick.AddListener((() =>
			{
				// SucCallback runs only when the ad callback reports success.
				AdsManager.ShowRewardAds(AdsManager.ERewardVideoType.RewardVideoReward_promotion,null,(bool isSuc) =>
				{
					if (isSuc)
					{
						SucCallback();
					}
				});
				
			}));
			
			BtnOkFree.onClick.AddListener((() =>
			{
				SucCallback();
				// The free gong is guide step 1; once struck, the panel offers the ad version.
				UserDataManager.instance.IsOkGuideStep1 = true;
				
				// The buttons are swapped before closing, so the panel no longer offers the free
				// button.
				BtnOkFree.gameObject.SetActive(false);
				BtnOkAD.gameObject.SetActive(true);
				CloseSelf();
			}));
		}
		
		private void SucCallback()
		{
			// For example, if investor_time were 900 and the cooldown were 3000, the sum of 3900
			// would be clamped to 3600.
			UserDataManager.instance.PromotionTimeCD += GlobalTemplate.Tem("investor_time").goobal_num;
			if (UserDataManager.instance.PromotionTimeCD >= maxTime)
			{
				UserDataManager.instance.PromotionTimeCD = maxTime;
			}

			UserDataManager.instance.Daily_isCuxiao = true;
			
			Common.PlaySoundEffect("Common:sound_gong");
		}
		
		private void Update()
		{
			LevelSlider.fillAmount = UserDataManager.instance.PromotionTimeCD / maxTime;
			// The int cast drops fractional seconds before formatting.
			Text_cur.text = GameCommon.TransTimeSecondIntToString((int)UserDataManager.instance.PromotionTimeCD,false);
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
