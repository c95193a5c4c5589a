using System.Collections.Generic;
using UnityEngine;
using QFramework;

namespace QFramework
{
	public class UICounterPanel : UIPanel
	{
		public const string NAME = "UICounterPanel";
		
		[SerializeField] public UnityEngine.UI.Button BtnClose;
		[SerializeField] public UnityEngine.UI.ToggleGroup Mune;
		[SerializeField] public UnityEngine.RectTransform Content;
		[SerializeField] public CounterClone Clone;
		[SerializeField] public UnityEngine.UI.Image Icon;
		[SerializeField] public UnityEngine.UI.Text Text_level;
		[SerializeField] public UnityEngine.UI.Button BtnUnlock;
		[SerializeField] public UnityEngine.UI.Text Text_NeedNum_Unlock;
		[SerializeField] public UnityEngine.UI.Button BtnGrowUp;
		[SerializeField] public UnityEngine.UI.Text Text_NeedNum_GrowUp;
		[SerializeField] public UnityEngine.UI.Button BtnImproveQuality;
		[SerializeField] public UnityEngine.UI.Text Text_NeedNum_ImproveQuality;
		[SerializeField] public UnityEngine.UI.Text Text_needLevel;
		/// <summary>
		/// Shows one tab of upgradable entries and a detail area for the entry chosen. Choosing a
		/// tab calls OnToggleChanged, which reuses or creates CounterClone children for the configs
		/// in that tab and then clicks the first one. A click on a clone calls FlushTop, which
		/// stores the current config and clone and fills the detail texts and buttons, handing room
		/// entries to FlushBtns. The three action buttons spend currency, then call FlushTop again
		/// to redraw. upStageNeedMoney is written by FlushBtns and read by the quality button, so
		/// FlushTop must run for an entry before that button is used.
		/// </summary>
		[SerializeField] public UnityEngine.UI.Text Text_quality;
		[SerializeField] public UnityEngine.UI.Text Text_Name;
		[SerializeField] public UnityEngine.UI.Text Text_Des;
		
		/// <summary>
		/// Created on first read by the mData getter, and the setter also writes the base mUIData
		/// so the two stay the same.
		/// </summary>
		private UICounterPanelData mPrivateData;

		
		private CarrierLevelTemplate m_curConfig;
		private CounterClone m_curClone;
		private string upStageNeedMoney;//这是产线升级需要的金额
		public UICounterPanelData mData
		{
			get => mPrivateData ?? (mPrivateData = new UICounterPanelData());
			set
			{
				mUIData = value;
				mPrivateData = value;
			}
		}
		
		protected override void ClearUIComponents()
		{
			BtnClose = null;
			Mune = null;
			Content = null;
			Clone = null;
			Icon = null;
			Text_level = null;
			BtnUnlock = null;
			Text_NeedNum_Unlock = null;
			BtnGrowUp = null;
			Text_NeedNum_GrowUp = null;
			BtnImproveQuality = null;
			Text_NeedNum_ImproveQuality = null;
			Text_needLevel = null;
			Text_quality = null;
			Text_Name = null;
			Text_Des = null;
			
			// Goes through the setter, so mUIData is cleared as well, and the next read of mData
			// makes a fresh empty object.
			mData = null;
		}

		protected override void ProcessMsg(int eventId, QMsg msg)
		{
		}

		protected override void OnInit(IUIData uiData)
		{
			// A null argument or data of another type falls back to a new empty data object.
			mData = uiData as UICounterPanelData ?? new UICounterPanelData();
		}

		/// <summary>
		/// Hides the highlight on every child that has a CounterClone, inactive ones too, and is
		/// called by each clone's click before it shows its own.
		/// </summary>
		internal void ResetAllCur() {
			if (Content.childCount > 0)
			{
				for (int i = 0; i < Content.childCount; i++)
				{
					var clone = Content.GetChild(i).GetComponent<CounterClone>();
					if (clone != null)
					{
						clone.Cur.gameObject.SetActive(false);
					}
				}
			}
		}
		protected override void OnOpen(IUIData uiData)
		{
			// Each time the panel opens it starts on tab 1.
			OnToggleChanged(1);
		}

		protected override void RegisterUIEvent()
		{
			BtnClose.onClick.AddListener(() =>
			{
				CloseSelf();
			});

			// The tabs under Mune: Toggle1 to Toggle4 are rooms 1 to 4, Toggle5 the facilities.
			for (int i = 1; i <= 5; i++)
			{
				// Each lambda needs its own copy, because a lambda that captured the for variable
				// itself would see its final value 6.
				int type = i;
				var tab = Mune.transform.Find("Toggle" + type).GetComponent<UnityEngine.UI.Toggle>();
				tab.group = Mune;
				// The toggle being switched off also fires with false, which is ignored, so the
				// list is rebuilt once per switch.
				tab.onValueChanged.AddListener(isOn => { if (isOn) OnToggleChanged(type); });
			}
			
			BtnGrowUp.onClick.AddListener(() =>
			{
				// m_curConfig stays null until FlushTop first runs.
				if (m_curConfig != null)
				{
					BigDecimal upExpend = CardManager.instance.GetSeatExpend(m_curConfig);
					UseCoinSourceType sourceType =UseCoinSourceType.room1;
					// The hundreds digit chooses the spending source, so key "302" gives 3 and
					// then room3.
					int cfgIndex = int.Parse(m_curConfig.key) / 100;
					switch (cfgIndex)
					{
						case 1:
							sourceType = UseCoinSourceType.room1;
							break;
						case 2:
							sourceType = UseCoinSourceType.room2;
							break;
						case 3:
							sourceType = UseCoinSourceType.room3;
							break;
						case 4:
							sourceType = UseCoinSourceType.room4;
							break;
					}

					// Keys 500 to 502 fall through the switch and keep room1, and these checks
					// then replace it.
					if (m_curConfig.key == "500") {//招牌
						sourceType = UseCoinSourceType.waiterNum;
					}else if (m_curConfig.key == "501") {//出菜速度
						sourceType = UseCoinSourceType.waiterSpeed;
					}else if (m_curConfig.key == "502") {//仓库
						sourceType = UseCoinSourceType.wareHouse;
					}
					
					// The level rises only if TryUseMoney returns true.
					if (CoinManager.instance.TryUseMoney(MontyType.coin, upExpend, sourceType, UseGemSourceType.shop))
					{
						CardManager.instance.SeatLevelUp(m_curConfig);
						FlushTop(m_curConfig);
						Common.PlaySoundEffect("Common:sound_up");
						// Only keys below 500 are tracked, since only rooms 1 to 4 are read here
						// from RoomDatas by cfgIndex.
						if (cfgIndex <= 4)
						{
							int stageLv = UserDataManager.instance.RoomDatas[cfgIndex].seatLevels[m_curConfig.index];
							int promLv = UserDataManager.instance.RoomDatas[cfgIndex].seatStages[m_curConfig.index];
							MagicTavernHelper.Track("cultivate", 2, int.Parse(m_curConfig.key), UserDataManager.instance.CumulativeTime, stageLv, promLv);
						}
					}
				}
			});

			BtnUnlock.onClick.AddListener(() =>
			{
				// Unlocking costs the same seat expense that FlushBtns shows on
				// Text_NeedNum_Unlock.
				BigDecimal upExpend = CardManager.instance.GetSeatExpend(m_curConfig);
				UseCoinSourceType sourceType = UseCoinSourceType.room1;
				int cfgIndex = int.Parse(m_curConfig.key) / 100;
				switch (cfgIndex)
				{
					case 1:
						sourceType = UseCoinSourceType.room1;
						break;
					case 2:
						sourceType = UseCoinSourceType.room2;
						break;
					case 3:
						sourceType = UseCoinSourceType.room3;
						break;
					case 4:
						sourceType = UseCoinSourceType.room4;
						break;
				}

				if (m_curConfig.key == "500") {//招牌
					sourceType = UseCoinSourceType.waiterNum;
				}else if (m_curConfig.key == "501") {//出菜速度
					sourceType = UseCoinSourceType.waiterSpeed;
				}else if (m_curConfig.key == "502") {//仓库
					sourceType = UseCoinSourceType.wareHouse;
				}
				
				if (CoinManager.instance.TryUseMoney(MontyType.coin, upExpend, sourceType, UseGemSourceType.shop))
				{
					
					GlobalManager.instance.UnlockNewSeat(int.Parse(m_curConfig.key) / 100);
					FlushTop(m_curConfig);
					if (m_curClone != null) {
						// The clone is set up again so its icon and got overlay show the unlocked
						// state.
						m_curClone.Init(m_curConfig.key, this);
					}
					Common.PlaySoundEffect("Common:sound_up");
				}
				
			});

			BtnImproveQuality.onClick.AddListener(() =>
			{
                int cfgIndex = int.Parse(m_curConfig.key) / 100;//房间id
				// The room id is cast as it is, so room 2 becomes the UseGemSourceType member
				// whose value is 2.
				var sourceType = (UseGemSourceType)cfgIndex;
				// upStageNeedMoney is always set just before this button is made visible, in
				// FlushBtns' quality branch for the current config.
				if (CoinManager.instance.TryUseMoney(MontyType.gem, new BigDecimal(upStageNeedMoney), UseCoinSourceType.mergeCookbook,sourceType))
				{
					CardManager.instance.SeatStageUp(m_curConfig);
					FlushTop(m_curConfig);
					if (m_curClone != null) {
						m_curClone.Init(m_curConfig.key, this);
					}
					EventMgr.Notify(EventId.FlushRooms);
					Common.PlaySoundEffect("Common:sound_up");
					UIMgr.OpenPanel<UILevelUpPanel>(new UILevelUpPanelData{type = LevelUpType.seatStageUp});
					int stageLv = UserDataManager.instance.RoomDatas[cfgIndex].seatLevels[m_curConfig.index];
					int promLv = UserDataManager.instance.RoomDatas[cfgIndex].seatStages[m_curConfig.index];
					MagicTavernHelper.Track("cultivate", 3, int.Parse(m_curConfig.key), UserDataManager.instance.CumulativeTime, stageLv, promLv);
				}
			});
		}

		public void OnToggleChanged(int type)
		{
			CounterType counterType = (CounterType)type;
			switch (counterType)
			{
				case CounterType.Common_Seat:
					break;
				case CounterType.Elegant_Seat:
					break;
				case CounterType.Common_Room:
					break;
				case CounterType.Elegant_Room:
					break;
			}
			
			var content = Content;
			var template = Clone.transform;
			// Counts the children filled so far, which is also the index of the next child to
			// reuse.
			int usedIndex = 0;
			List<CarrierLevelTemplate> tems = CarrierLevelTemplate.Lis();
			for (int i = 0; i < tems.Count; i++)
			{
				var cfg = tems[i];
				// Tab 3, for example, takes keys 300 to 399 in the order CarrierLevelTemplate.Lis
				// returns them.
				if (int.Parse(cfg.key) / 100 == type)
				{
					Transform go;
					if (usedIndex < content.childCount)
					{
						go = content.GetChild(usedIndex);
						go.gameObject.SetActiveOptimize(true);
					}
					else
					{
						go = Instantiate(template).transform;
						go.SetParent(content);
						// SetParent keeps the world transform by default, so the local scale is
						// set back to one under the list.
						go.localScale = Vector3.one;
					}
					go.GetComponent<CounterClone>().Init(cfg.key, this);
					usedIndex++;
				}
			}
			
			// Children left over from a longer tab are hidden, not destroyed, so a later tab can
			// reuse them.
			if (content.childCount > usedIndex) {
				for (int i = usedIndex; i < content.childCount; i++) {
					content.GetChild(i).gameObject.SetActiveOptimize(false);
				}
			}

			if (content.childCount > 0)
			{
				// Clicking the first child in code selects it: it runs FlushTop for it and turns
				// on its highlight.
				content.GetChild(0).GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
			}
		}

		/// <summary>
		/// When clone is null, m_curClone keeps its earlier value, so the action buttons can redraw
		/// passing only the config.
		/// </summary>
		public void FlushTop(CarrierLevelTemplate config,CounterClone clone = null) {
			m_curConfig = config;
			if (clone != null)
			{
				m_curClone = clone;
			}

			int category = int.Parse(config.key) / 100;
			int levelValue = 0;
			bool isMaxLevel = false;
			// Entries in category 5 take their level from UserDataManager fields rather than
			// RoomDatas, and they can only grow, never unlock or change quality.
			if (category == 5)
			{
				if (config.key == "500")
				{
					int waiterNum=UserDataManager.instance.GetWaiterNum();
					Text_Des.text = string.Format(Localization.Get(config.carrierdes.ToString()), waiterNum);
					levelValue = UserDataManager.instance.WaiterNumLv;
					isMaxLevel = UserDataManager.instance.WaiterNumLv >= UserDataManager.instance.WaiterNumLvMax;
					Icon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game2, "icon_xiaoer");
					Icon.SetNativeSize();
				}
				else if (config.key == "501")
				{
					float base_speed = KitchenTemplate.Tem("1").kitchen_speed;
					float current_speed = KitchenTemplate.Tem(UserDataManager.instance.WaiterWaitTimeLv.ToString()).kitchen_speed;
					// This is the percent reduction from level 1: base 10 and current 8 give
					// floor(100*2/10) = 20.
					int speed_add = Mathf.FloorToInt(100*(base_speed-current_speed) / base_speed);
					Text_Des.text = string.Format(Localization.Get(config.carrierdes.ToString()), speed_add);
					levelValue = UserDataManager.instance.WaiterWaitTimeLv;
					isMaxLevel = UserDataManager.instance.WaiterWaitTimeLv >= UserDataManager.instance.WaiterWaitTimeLvMax;
					Icon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game2, "icon_chucai");
					Icon.SetNativeSize();
				}
				else if (config.key == "502")
				{
					Text_Des.text = GetWarehouseDesString();
					levelValue = UserDataManager.instance.FarmhouseLv;
					isMaxLevel = UserDataManager.instance.FarmhouseLv >= UserDataManager.instance.FarmhouseLvMax;
					Icon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game2, "icon_songhuo");
					Icon.SetNativeSize();
				}
				BtnUnlock.gameObject.SetActiveOptimize(false);
				BtnImproveQuality.gameObject.SetActiveOptimize(false);
				Text_needLevel.gameObject.SetActive(false);
				BtnGrowUp.gameObject.SetActiveOptimize(true);
				Text_NeedNum_GrowUp.text = UnitConversion.ConvertString(CardManager.instance.GetSeatExpend(config).GetValue());
			}
			else
			{
				// For room entries, category is the room id and config.index is the seat's slot in
				// that room's arrays.
				levelValue = UserDataManager.instance.RoomDatas[category].seatLevels[config.index];
				Text_Des.text = string.Format(Localization.Get(config.carrierdes.ToString()), CardManager.instance.GetSeatAddition(config) * 100);
				int stage = UserDataManager.instance.RoomDatas[category].seatStages[config.index];
				var icons = CarrierPromotionTemplate.Tem(category.ToString()).carrier_icon.StringToList_comma();
				string icon = (stage <= 0) ? icons[0] : icons[stage-1];
				Icon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game2, icon);//更新 Icon
				Icon.SetNativeSize();
				Text_quality.text = GlobalManager.instance.GetQualityNameById(stage + 1);//产线进阶完成的话，0-->1，但此时的部门已经到1品质了，所以这里要+1
				FlushBtns(config);
				int stagesCount = config.level_value.StringToList_comma().Count;
				// An entry is at max once its level reaches the number of comma-separated
				// level_value entries, so with 5 entries Lv5 shows "MAX".
				isMaxLevel = levelValue >= stagesCount;
			}
			Text_level.text = isMaxLevel ? "MAX" : $"Lv{levelValue}";
			Text_Name.text = Localization.Get(config.carriername.ToString());
			// This runs after both branches, so it hides the grow-up button that either one may
			// have shown.
			if (isMaxLevel)
			{
				BtnGrowUp.gameObject.SetActiveOptimize(false);
			}
		}
		
		private void FlushBtns(CarrierLevelTemplate config)
		{
			// All three controls are hidden first, and each is then shown again only under its own
			// condition below.
			BtnGrowUp.gameObject.SetActiveOptimize(false);
			BtnImproveQuality.gameObject.SetActiveOptimize(false);
			Text_needLevel.gameObject.SetActive(false);
			//1、升级按钮
			int indexType = int.Parse(config.key) / 100;
			var roomDatas = UserDataManager.instance.RoomDatas[indexType];
			// The grow-up button is shown only when the seat level is above zero.
			if (roomDatas.seatLevels[config.index] > 0)
			{
				BtnGrowUp.gameObject.SetActive(true);
				Text_NeedNum_GrowUp.text = UnitConversion.ConvertString(CardManager.instance.GetSeatExpend(config).GetValue());
			}
			
			//2、解锁新席位按钮
			BtnUnlock.gameObject.SetActiveOptimize(config.index == roomDatas.cur_carrierNum && roomDatas.isOpen );
			Text_NeedNum_Unlock.text = UnitConversion.ConvertString(CardManager.instance.GetSeatExpend(config).GetValue());
			
			//3、品质升级按钮
			if (roomDatas.isNeedUpStages[config.index])
			{
				// When a quality upgrade is pending, it replaces the grow-up button.
				BtnGrowUp.gameObject.SetActiveOptimize(false);
				//页面设置按钮可交互(要考虑世界等级)
				BtnImproveQuality.gameObject.SetActiveOptimize(true);
				var cpt = CarrierPromotionTemplate.Tem(indexType.ToString());
				//(1)当前等级花费
				var needMoneyCollect = cpt.carrier_value.StringToList_comma();
				int staNum = roomDatas.seatStages[config.index];
				// Cost is read at the current stage, so stage 0 takes the first carrier_value
				// entry.
				upStageNeedMoney = needMoneyCollect[staNum];
				Text_NeedNum_ImproveQuality.text = UnitConversion.ConvertString(upStageNeedMoney);
				//(2)需要等级
				var needLevelColl = cpt.Promotion_level.StringToList_comma();
				int levelValue = int.Parse(needLevelColl[roomDatas.seatStages[config.index]]);
				// Below the required player level, the quality button is hidden and text showing
				// the required level takes its place.
				if (UserDataManager.instance.Level < levelValue)
				{
					BtnImproveQuality.gameObject.SetActiveOptimize(false);
					Text_needLevel.gameObject.SetActive(true);
					Text_needLevel.text = string.Format(Localization.Get("1066"), levelValue);
				}
				else
				{
					BtnImproveQuality.gameObject.SetActiveOptimize(true);
					Text_needLevel.gameObject.SetActive(false);
				}
			}
		}

		/// <summary>
		/// Walks the warehouse levels from just above the current one up to the max, and stops at
		/// the first level that lists unlock_item. The localized item names are joined, each
		/// followed by a space. Returns an empty string when no level ahead lists items.
		/// </summary>
		private string GetWarehouseDesString()
		{
			string temp = string.Empty;
			int i = UserDataManager.instance.FarmhouseLv + 1;
			for (; i <= UserDataManager.instance.FarmhouseLvMax; i++)
			{
				WharehouseTemplate tem = WharehouseTemplate.Tem(i.ToString());
				if (tem.unlock_item.IsNotNullAndEmpty())
				{
					foreach (var id in tem.unlock_item.StringToList_comma())
					{
						ItemTemplate item = ItemTemplate.Tem(id);
						temp += Localization.Get(item.item_name.ToString()) + " ";
					}
					break;
				}
			}
			if (temp.IsNotNullAndEmpty())
			{
				// i still holds the level where the loop broke, so it names the level that unlocks
				// these items.
				temp = string.Format(Localization.Get("1075"), i, temp);
			}

			return temp;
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
