namespace QFramework
{
	using System.Text;
	using UnityEngine;
	using UnityEngine.UI;

	/// <summary>
	/// Overview of the hotel rooms 3 and 4: one row per room with its name, the level that unlocks
	/// it while locked, and the guests staying with the coins each pays per second.
	/// </summary>
	public class UIHotelPanel : UIPanel
	{
		public const string NAME = "UIHotelPanel";

		[SerializeField]
		public UnityEngine.UI.Button BtnClose;
		[SerializeField]
		public RectTransform RoomContent;
		[SerializeField]
		public RectTransform RoomClone;


		private UIHotelPanelData mPrivateData = null;

		public UIHotelPanelData mData
		{
			get     { return mPrivateData ?? (mPrivateData = new UIHotelPanelData()); }
			set
			{
				mUIData     = value;
				mPrivateData = value;
			}
		}

		protected override void ClearUIComponents()
		{
			BtnClose = null;
			RoomContent = null;
			RoomClone = null;
			mData = null;
		}

		protected override void ProcessMsg(int eventId, QMsg msg)
		{
		}

		protected override void OnInit(IUIData uiData)
		{
			mData = uiData as UIHotelPanelData ?? new UIHotelPanelData();
		}

		protected override void OnOpen(IUIData uiData)
		{
			// The template row stays hidden; rows are reused by position on a second open.
			RoomClone.gameObject.SetActive(false);
			for (int roomId = 3; roomId <= 4; roomId++)
			{
				int index = roomId - 3;
				Transform child;
				if (index < RoomContent.childCount)
				{
					child = RoomContent.GetChild(index);
				}
				else
				{
					child = Object.Instantiate(RoomClone).transform;
					child.SetParent(RoomContent);
					child.localScale = Vector3.one;
				}
				child.gameObject.SetActiveOptimize(true);
				InitClone(child, roomId);
			}
		}

		void InitClone(Transform child, int roomId)
		{
			RoomTemplate config = RoomTemplate.Tem(roomId.ToString());
			RoomData roomData = UserDataManager.instance.RoomDatas[roomId];
			child.Find("Text_Name").GetComponent<Text>().text = Localization.Get(config.roomName);
			child.Find("Text_State").GetComponent<Text>().text =
				roomData.isOpen ? "" : string.Format(Localization.Get("1060"), config.lock_level);

			// Each guest pays what GameMap.HotelGetMoney credits for its seat every second.
			StringBuilder guests = new StringBuilder();
			for (int j = 0; j < roomData.roomCustomIds.Length; j++)
			{
				string customId = roomData.roomCustomIds[j];
				if (string.IsNullOrEmpty(customId)) continue;
				float income = config.hotel_getMoney *
					(1 + CardManager.instance.GetSeatAddition(CarrierLevelTemplate.Tem((roomId * 100 + j).ToString()))) *
					(UserDataManager.instance.IsGetBuff_2xCoin ? 2 : 1);
				if (guests.Length > 0) guests.Append("\n");
				guests.Append(Localization.Get(FluidTemplate.Tem(customId).name.ToString()))
					.Append("  +").Append(income.ToString("0.##")).Append("/s");
			}
			// An open room without guests reads "empty".
			child.Find("Text_Guests").GetComponent<Text>().text =
				guests.Length > 0 ? guests.ToString() : roomData.isOpen ? Localization.Get("1055") : "";
		}

		protected override void RegisterUIEvent()
		{
			base.RegisterUIEvent();
			BtnClose.onClick.AddListener(() =>
			{
				CloseSelf();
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
