/*
 * Top bar that shows the player's coin and gem totals and a button that opens the shop panel.
 * OnInit lowers the Offset child by 150 and shows TopBg when the device reports a notch.
 * RegisterUIEvent subscribes to CoinChanged so the totals are redrawn on each change, and OnClose
 * unsubscribes; OnOpen draws them once.
 */
namespace QFramework
{
	using UnityEngine;
	using UnityEngine.UI;

	public class UITopSubPanel : UIPanel
	{
		public const string NAME = "UITopSubPanel";
		
		[SerializeField]
		public UnityEngine.UI.Text TotalGem;
		[SerializeField]
		public UnityEngine.UI.Button BtnShop;
		[SerializeField]
		public UnityEngine.UI.Text TotalCoin;
		[SerializeField]
		public UnityEngine.Transform Fx_money2_1;
		[SerializeField]
		public UnityEngine.Transform Fx_diamond_1;
		[SerializeField]
		public UnityEngine.UI.Text AddGem;
		[SerializeField]
		public UnityEngine.RectTransform Buff;
		[SerializeField]
		public UnityEngine.UI.Text Time;

        

		private UITopSubPanelData mPrivateData = null;

		public UITopSubPanelData mData
		{
			get     { return mPrivateData ?? (mPrivateData = new UITopSubPanelData()); }
			set
			{
				mUIData     = value;
				mPrivateData = value;
			}
		}

		protected override void ClearUIComponents()
		{
			TotalGem = null;
			BtnShop = null;
			TotalCoin = null;
			Fx_money2_1 = null;
			Fx_diamond_1 = null;
			AddGem = null;
			Buff = null;
			Time = null;
			mData = null;
		}

		protected override void ProcessMsg(int eventId, QMsg msg)
		{
		}

		protected override void OnInit(IUIData uiData)
		{
			mData = uiData as UITopSubPanelData ?? new UITopSubPanelData();
			
			bool hasNotch = WJUtils.IsIphoneXSeries() ||  WJUtils.IsAndroidNotchSupport();
			//刘海
			transform.Find("Offset").LocalPositionY(hasNotch ? -150 : 0);
			transform.Find("TopBg").gameObject.SetActiveOptimize(hasNotch);

		}

		protected override void RegisterUIEvent()
		{
			base.RegisterUIEvent();
			EventMgr.Register((int)EGameEvent.CoinChanged, OnCoinChanged);
			// Opens UIShopPanel without data, so its OnInit substitutes an empty UIShopPanelData.
			BtnShop.onClick.AddListener(() => { UIMgr.OpenPanel<UIShopPanel>(); });
		}

		protected override void OnOpen(IUIData uiData)
		{
			FlushCoinDisplay();
		}

		void OnCoinChanged()
		{
			FlushCoinDisplay();
		}

		void FlushCoinDisplay()
		{
			// Coins go through ConvertString_integer, while gems are shown as a plain number.
			TotalCoin.text = UnitConversion.ConvertString_integer( UserDataManager.instance.TotalCoin.GetValue());
			TotalGem.text = UserDataManager.instance.Gem.ToString();
		}
		
		protected override void OnShow()
		{
		}
		
		protected override void OnHide()
		{
		}
		
		protected override void OnClose()
		{
			 EventMgr.Unregister((int)EGameEvent.CoinChanged, OnCoinChanged);
		}
	}
}
