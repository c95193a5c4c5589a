/*
 * Popup announcing a newly unlocked room, built from mData.RoomId. OnOpen wires BtnOk, takes the
 * name from RoomTemplate and the icon from the first comma-separated entry of
 * CarrierPromotionTemplate's carrier_icon. Pressing OK closes the popup and, while IsOkGuideStep3
 * is false, sets it, sets EnterHotelCD to 20 and, if the guide is on, notifies GuideBackIndex with
 * 3.
 */
namespace QFramework
{
	using UnityEngine;
	using UnityEngine.UI;

	public class UIUnlockNewRoomPanel : UIPanel
	{
		public const string NAME = "UIUnlockNewRoomPanel";
		
		[SerializeField]
		public UnityEngine.UI.Text Text_name;
		[SerializeField]
		public UnityEngine.UI.Button BtnOk;
		[SerializeField]
		public UnityEngine.UI.Image Icon;
        


		private UIUnlockNewRoomPanelData mPrivateData = null;

		public UIUnlockNewRoomPanelData mData
		{
			get     { return mPrivateData ?? (mPrivateData = new UIUnlockNewRoomPanelData()); }
			set
			{
				mUIData     = value;
				mPrivateData = value;
			}
		}

		protected override void ClearUIComponents()
		{
			Text_name = null;
			BtnOk = null;
			Icon = null;
			mData = null;
		}

		protected override void ProcessMsg(int eventId, QMsg msg)
		{
		}

		protected override void OnInit(IUIData uiData)
		{
			mData = uiData as UIUnlockNewRoomPanelData ?? new UIUnlockNewRoomPanelData();
		}

		protected override void OnOpen(IUIData uiData)
		{
			BtnOk.onClick.AddListener(() =>
			{
				this.CloseSelf();
				if (!UserDataManager.instance.IsOkGuideStep3)
				{
					UserDataManager.instance.IsOkGuideStep3 = true;
					UserDataManager.instance.EnterHotelCD = 20;
					if (UserDataManager.instance.IsOpenGuide)
					{
						// The panel closes first and the guide event follows 0.1 seconds later.
						Timer.DelayCallBack(0.1f, (args) => { EventMgr.Notify<int>((int)EGameEvent.GuideBackIndex, 3); });
					}
				}
			});

			
			
			// RoomId is 0 when no data was passed.
			RoomTemplate config = RoomTemplate.Tem(mData.RoomId.ToString());

			Text_name.text = Localization.Get(config.roomName);
			// Both templates are keyed by the same RoomId string; only the first listed icon is
			// used.
			string spriteStr = GameCommon.StringToList_comma(CarrierPromotionTemplate.Tem(this.mData.RoomId.ToString()).carrier_icon)[0];
			this.Icon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game2, spriteStr);
			this.Icon.SetNativeSize();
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
