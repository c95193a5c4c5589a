/*
 * Holds the settings and debug controls. Every cheat button returns at once unless
 * GameGate.isDebug is set, while the close button always works. Coin and gem grants go through
 * CoinManager, but the coin reset, exp boost and data wipe act on UserDataManager directly. The
 * music, sound, language, A/B test, version and privacy controls are declared here but get no
 * listeners in this class.
 */
using UnityEngine;

namespace QFramework
{
	// Generate Id:fc31b410-fe06-4d2b-9f03-a12493a0ee39
	public class UISettingPanel : UIPanel
	{
		public const string NAME = "UISettingPanel";
		[SerializeField]
		public UnityEngine.UI.RawImage Mask;
		[SerializeField]
		public UnityEngine.UI.Button BtnClose;
		[SerializeField]
		public UnityEngine.UI.Button BtnRedMusic;
		[SerializeField]
		public UnityEngine.UI.Button BtnGreenMusic;
		[SerializeField]
		public UnityEngine.UI.Button BtnRedSound;
		[SerializeField]
		public UnityEngine.UI.Button BtnGreenSound;
		[SerializeField]
		public UnityEngine.UI.Button BtnChinese;
		[SerializeField]
		public UnityEngine.UI.Button BtnEnglish;
		[SerializeField]
		public RectTransform Debug;
		[SerializeField]
		public UnityEngine.UI.Text AbTestText;
		[SerializeField]
		public UnityEngine.UI.Button BtnAbTest_A;
		[SerializeField]
		public UnityEngine.UI.Button BtnAbTest_B;
		[SerializeField]
		public UnityEngine.UI.Button BtnAbTest_C;
		[SerializeField]
		public UnityEngine.UI.Button BtnCoin;
		[SerializeField]
		public UnityEngine.UI.Button BtnCoin2;
		[SerializeField]
		public UnityEngine.UI.Button BtnCoinClear;
		[SerializeField]
		public UnityEngine.UI.Button BtnGem;
		[SerializeField]
		public UnityEngine.UI.Button BtnLevel;
		[SerializeField]
		public UnityEngine.UI.Button BtnClear;
		[SerializeField]
		public UnityEngine.UI.Button BtnFullLevel;
		[SerializeField]
		public UnityEngine.UI.Button BtnAddCoinSec;
		[SerializeField]
		public UnityEngine.UI.Text Text_Version;
		[SerializeField]
		public UnityEngine.UI.Button BtnPrivacyPolicy;
		
		private UISettingPanelData mPrivateData;
		
		public UISettingPanelData mData
		{
			get { return mPrivateData ?? (mPrivateData = new UISettingPanelData()); }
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
			BtnRedMusic = null;
			BtnGreenMusic = null;
			BtnRedSound = null;
			BtnGreenSound = null;
			BtnChinese = null;
			BtnEnglish = null;
			Debug = null;
			AbTestText = null;
			BtnAbTest_A = null;
			BtnAbTest_B = null;
			BtnAbTest_C = null;
			BtnCoin = null;
			BtnCoin2 = null;
			BtnCoinClear = null;
			BtnGem = null;
			BtnLevel = null;
			BtnClear = null;
			BtnFullLevel = null;
			BtnAddCoinSec = null;
			Text_Version = null;
			BtnPrivacyPolicy = null;
			
			mData = null;
		}

		protected override void OnInit(IUIData uiData)
		{
			mData = uiData as UISettingPanelData ?? new UISettingPanelData();
		}

		protected override void OnOpen(IUIData uiData)
		{
		}

		protected override void RegisterUIEvent()
		{
			base.RegisterUIEvent();

			BtnCoin2.onClick.AddListener((() =>
			{
				if (!GameGate.isDebug) return;
				
				// The amount is passed as a string because 10^20 exceeds the largest long, which
				// is about 9.2 × 10^18.
				CoinManager.instance.AddCoin(new BigDecimal("100000000000000000000"),true,GetCoinSourceType.other);
			}));
			
			BtnCoin.onClick.AddListener((() =>
			{
				if(!GameGate.isDebug) return;
				
				CoinManager.instance.AddCoin(new BigDecimal("10000000000"),true,GetCoinSourceType.other);
			}));
			
			BtnCoinClear.onClick.AddListener((() =>
			{
				if(!GameGate.isDebug) return;
				
				// Setting the coin total directly skips CoinManager, so NOTIFY_UPDATE_COIN is raised
				// here to refresh the level display and other listeners.
				UserDataManager.instance.TotalCoin = new BigDecimal("0");
				EventMgr.Notify(ConstValue.NOTIFY_UPDATE_COIN);
			}));
			
			BtnGem.onClick.AddListener((() =>
			{
				if(!GameGate.isDebug) return;

				// Unlike the coin reset, this goes through CoinManager, so no manual notification
				// follows it.
				CoinManager.instance.AddGem(10000,GetGemSourceType.other);
			}));
			
			BtnLevel.onClick.AddListener((() =>
			{
				if(!GameGate.isDebug) return;
				
				// AddExp is followed by NOTIFY_UPDATE_COIN so the main panel redraws its level and exp
				// bar.
				UserDataManager.instance.AddExp(100000000000);
				EventMgr.Notify(ConstValue.NOTIFY_UPDATE_COIN);
			}));
			
			BtnClear.onClick.AddListener((() =>
			{
				if(!GameGate.isDebug) return;
				
				// Wipes user data through UserDataManager, and this panel raises no notification
				// afterwards.
				UserDataManager.instance.ClearData();
			}));

			BtnClose.onClick.AddListener((() =>
			{
				CloseSelf();
			}));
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
