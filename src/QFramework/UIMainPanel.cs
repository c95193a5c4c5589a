/*
 * Runs the main game screen. It moves the top bar down when a notch is detected, keeps the level
 * label and exp bar in step with user data, toggles red-dot badges from events, and sends button
 * clicks to other panels. Two named timers, SkillCD_1 and SkillCD_2, reveal the coin and gem skill
 * buttons when they fire. InitSkill and RecycleSkill restart those timers, and CreateNewSkill
 * shows the matching button. Event handlers are added in RegisterUIEvent and removed in OnClose
 * with the same delegates, and OnClose also destroys both timers.
 */
using UnityEngine;

namespace QFramework
{
	// Generate Id:e395895c-b125-4d21-9232-1e65f25bd20e
	public class UIMainPanel : UIPanel
	{
		public const string NAME = "UIMainPanel";

		[SerializeField]
		public UnityEngine.UI.Button BtnOther;
		[SerializeField]
		public UnityEngine.UI.Button BtnCounter;
		[SerializeField]
		public UnityEngine.UI.Button BtnHotel;
		[SerializeField]
		public UnityEngine.UI.Button BtnKitchen;
		[SerializeField]
		public UnityEngine.UI.Button BtnSell;
		[SerializeField]
		public RectTransform Skill;
		[SerializeField]
		public UnityEngine.UI.Button BtnSkill1_addCoin;
		[SerializeField]
		public UnityEngine.UI.Button BtnSkill2_addGem;
		[SerializeField]
		public UnityEngine.UI.Button BtnSetting;
		[SerializeField]
		public UnityEngine.UI.Button BtnCard;
		[SerializeField]
		public UnityEngine.UI.Button BtnRandomEvent;
		[SerializeField]
		public UnityEngine.UI.Button BtnMoreGame;
		[SerializeField]
		public UnityEngine.UI.Button BtnOffLine;
		[SerializeField]
		public UnityEngine.UI.Button BtnWelfare;
		[SerializeField]
		public UnityEngine.UI.Button BtnRichMan;
		[SerializeField]
		public UnityEngine.UI.Button BtnTurnToRichMan;
		[SerializeField]
		public Animator balloon;
		[SerializeField]
		public UnityEngine.UI.Button Btnballoon;
		[SerializeField]
		public RectTransform TaskFast;
		[SerializeField]
		public UnityEngine.UI.Text TaskFast_des;
		[SerializeField]
		public UnityEngine.UI.Text TaskFast_bonus;
		[SerializeField]
		public UnityEngine.UI.Image TaskFast_moneyIcon;
		[SerializeField]
		public UnityEngine.UI.Text TaskFast_gotNum;
		[SerializeField]
		public UnityEngine.UI.Button TaskFast_btn;
		[SerializeField]
		public UnityEngine.UI.Image TaskFast_btnGrey;
		[SerializeField]
		public RectTransform Top;
		[SerializeField]
		public UnityEngine.UI.Button BtnHead;
		[SerializeField]
		public UnityEngine.UI.Image ExpSlider;
		[SerializeField]
		public UnityEngine.UI.Text Text_level;
		[SerializeField]
		public UnityEngine.UI.Button BtnTask;
		[SerializeField]
		public UnityEngine.UI.Button BtnWarehouse;
		[SerializeField]
		public UnityEngine.UI.Button BtnYizhan;

		private UIMainPanelData mPrivateData;

		/// <summary>
		/// The getter creates an empty UIMainPanelData on first read, so it never returns null. The
		/// setter also writes the base mUIData, so both fields refer to the same object.
		/// </summary>
		public UIMainPanelData mData
		{
			get { return mPrivateData ?? (mPrivateData = new UIMainPanelData()); }
			set
			{
				mUIData = value;
				mPrivateData = value;
			}
		}

		protected override void ClearUIComponents()
		{
			BtnOther = null;
			BtnCounter = null;
			BtnHotel = null;
			BtnKitchen = null;
			BtnSell = null;
			Skill = null;
			BtnSkill1_addCoin = null;
			BtnSkill2_addGem = null;
			BtnSetting = null;
			BtnCard = null;
			BtnRandomEvent = null;
			BtnMoreGame = null;
			BtnOffLine = null;
			BtnWelfare = null;
			BtnRichMan = null;
			BtnTurnToRichMan = null;
			balloon = null;
			Btnballoon = null;
			TaskFast = null;
			TaskFast_des = null;
			TaskFast_bonus = null;
			TaskFast_moneyIcon = null;
			TaskFast_gotNum = null;
			TaskFast_btn = null;
			TaskFast_btnGrey = null;
			Top = null;
			BtnHead = null;
			ExpSlider = null;
			Text_level = null;
			BtnTask = null;
			BtnWarehouse = null;
			BtnYizhan = null;
			
			// Because of the lazy getter, a later read of mData returns a fresh empty data object
			// rather than null.
			mData = null;
		}

		protected override void OnInit(IUIData uiData)
		{
			// A missing or wrongly typed argument falls back to an empty data object.
			mData = uiData as UIMainPanelData ?? new UIMainPanelData();

			bool hasNotch = WJUtils.IsIphoneXSeries() || WJUtils.IsAndroidNotchSupport();
			// On notch devices the top bar drops by 150 units; otherwise it stays at its authored
			// anchor.
			Top.anchoredPosition3D = new Vector3(0, hasNotch ? -150 : 0, 0);
			
			// Hides both skill buttons and, if the level limit is met, starts both cooldowns.
			InitSkill();
		}

		protected override void OnOpen(IUIData uiData)
		{
			FlushLevelDisplay();
			
			TaskManager.instance.CheckRed();

			// The collect button starts hidden on each open and is shown only when NOTIFY_GUIDE
			// arrives with type 2.
			BtnYizhan.gameObject.SetActiveOptimize(false);
			// Transform.Find returns null when there is no child named Red, so each badge button
			// needs that child or this line throws.
			BtnWarehouse.transform.Find("Red").gameObject.SetActiveOptimize(false);
			BtnCounter.transform.Find("Red").gameObject.SetActiveOptimize(false);
		}

		protected override void RegisterUIEvent()
		{
			EventMgr.Register(ConstValue.NOTIFY_UPDATE_COIN, OnCoinChanged);
			// NOTIFY_GUIDE carries an int, and only the value 2 has any effect in GuideTriggered.
			EventMgr.Register<int>(ConstValue.NOTIFY_GUIDE, GuideTriggered);
			EventMgr.Register<bool>(ConstValue.NOTIIFY_UPDATE_ITEM_ENOUGH, OnShowRed_warehouse);
			EventMgr.Register<bool>(ConstValue.NOTIFY_UPDATE_COOKBOOK_RED, OnFlushCardRed);
			EventMgr.Register<bool>(EventDefine.RedShow_task, FlushTaskRed);
			
			BtnCounter.onClick.AddListener(() => { UIMgr.OpenPanel<UICounterPanel>(); });

			BtnKitchen.onClick.AddListener(() => { UIMgr.OpenPanel<UICookbookPanel>(); });

			BtnHotel.onClick.AddListener(() => { UIMgr.OpenPanel<UIHotelPanel>(); });

			BtnWarehouse.onClick.AddListener(() => { UIMgr.OpenPanel<UIWarehousePanel>(); });

			BtnOther.onClick.AddListener(() =>
			{
				// The click does nothing unless GameGate.isDebug is set.
				if(GameGate.isDebug) UIMgr.OpenPanel<UISettingPanel>();
			});

			BtnSell.onClick.AddListener(() =>
			{
				// isFree stays true until the promotion panel's free button sets IsOkGuideStep1.
				UIMgr.OpenPanel<UIPromotionPanel>(new UIPromotionPanelData
				{
					isFree = !UserDataManager.instance.IsOkGuideStep1,
				});
			});

			BtnSkill1_addCoin.onClick.AddListener(() =>
			{
				// RecycleSkill runs first, so the button is hidden and its cooldown restarted even
				// if the investor panel is then dismissed unused.
				RecycleSkill(SkillType.getCoin);
				// Only the coin skill can be free, and only until IsGetFreeSkillReward is set.
				UIMgr.OpenPanel<UIInvestorPanel>(new UIInvestorPanelData
				{
					type = SkillType.getCoin,
					isFree = !UserDataManager.instance.IsGetFreeSkillReward,
				});
			});
			
			BtnSkill2_addGem.onClick.AddListener(() =>
			{
				RecycleSkill(SkillType.getGem);
				UIMgr.OpenPanel<UIInvestorPanel>(new UIInvestorPanelData
				{
					type = SkillType.getGem,
				});
			});
			
			BtnTask.onClick.AddListener((() =>
			{
				UIMgr.OpenPanel<UITaskPanel>();
			}));
			
			BtnYizhan.onClick.AddListener((() =>
			{
				UIGetRewardPanelData data = new UIGetRewardPanelData();
				data.type = GetRewardSourceType.yizhan;
				// The items are copied into a new list because MyHouse is cleared below; the
				// reward panel keeps its own list.
				data.items = new System.Collections.Generic.List<Item>();
				UserDataManager.instance.MyHouse.ForEach(temp =>
				{
					data.items.Add(temp);
				});

				if (data.items.Count > 0)
				{
					UIMgr.OpenPanel<UIGetRewardPanel>(data);
					
					// These steps run only once the reward panel has opened with items: they set
					// the daily collect flag, hide the map's full-farm marker, and then empty
					// MyHouse.
					UserDataManager.instance.Daily_isShoucai = true;
					GlobalManager.instance.GameMap.m_environment.farmFull.gameObject.SetActiveOptimize(false);
					UserDataManager.instance.MyHouse.Clear();
				}
				else
				{
					// An empty house shows the localized tip with key 1070 instead.
					UIMgr.OpenPanel<UITipsPanel>
					(
						new UITipsPanelData
						{
							contentString = Localization.Get("1070"),
						}
					);
				}
				
				// The button is hidden in both branches; only a later NOTIFY_GUIDE with type 2
				// brings it back.
				BtnYizhan.gameObject.SetActiveOptimize(false);
			}));
		}
		
		private void OnShowRed_warehouse(bool isRed)
		{
			BtnWarehouse.transform.Find("Red").gameObject.SetActiveOptimize(isRed);
		}
		
		private void OnFlushCardRed(bool isRed)
		{
			BtnKitchen.transform.Find("Red").gameObject.SetActiveOptimize(isRed);
		}

		void GuideTriggered(int type)
		{
			if (type == 2)
			{
				BtnYizhan.gameObject.SetActive(true);
			}
		}

		/// <summary>
		/// A coin update is the trigger that redraws the level label and exp bar.
		/// </summary>
		void OnCoinChanged()
		{
			FlushLevelDisplay();
		}
		
		private void FlushLevelDisplay()
		{
			// The text is set before the template check, so it still updates when no exp template
			// exists for the current level.
			Text_level.text = UserDataManager.instance.IsFullLevel ? "MAX" : UserDataManager.instance.Level.ToString();

			// ExpTemplate is keyed by the level number as a string, and curTem.exp is the upper
			// bound of this level's exp range.
			ExpTemplate curTem = ExpTemplate.Tem(UserDataManager.instance.Level.ToString());
			if (curTem == null)
				return;
			
			// This is the lower bound of the range: the previous level's threshold, or 0 at level
			// 1.
			int curExp = UserDataManager.instance.Level == 1 ? 0 : ExpTemplate.Tem((UserDataManager.instance.Level-1).ToString()).exp;
			
			// The fill is scaled to at most 0.6 of the image. For example, at level 3 with
			// thresholds 100 (level 2) and 300 (level 3) and TotalExp 200, the progress is
			// (200-100)/(300-100) = 0.5, giving a fill of 0.3. At full level the fill is 0.6.
			ExpSlider.fillAmount = 0.6f * (UserDataManager.instance.IsFullLevel ? 1 : (UserDataManager.instance.TotalExp - curExp) / (float)(curTem.exp - curExp));
			
			// Until the free coin reward is taken, a level refresh that finds the coin button
			// hidden restarts both cooldowns and shows it right away.
			if (UserDataManager.instance.Level >=
				    UserDataManager.instance.Trigger_type3_levellimit && !UserDataManager.instance.IsGetFreeSkillReward
				    && !BtnSkill1_addCoin.gameObject.activeSelf)
			{
				// InitSkill also hides the gem button, so a visible gem button disappears until
				// SkillCD_2 fires again.
				InitSkill();
				CreateNewSkill(SkillType.getCoin);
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
			// Each event is unregistered with the same method group used in RegisterUIEvent, so
			// the handlers stop reaching this panel.
			EventMgr.Unregister(ConstValue.NOTIFY_UPDATE_COIN, OnCoinChanged);
			EventMgr.Unregister<int>(ConstValue.NOTIFY_GUIDE, GuideTriggered);
			EventMgr.Unregister<bool>(ConstValue.NOTIIFY_UPDATE_ITEM_ENOUGH, OnShowRed_warehouse);
			EventMgr.Unregister<bool>(ConstValue.NOTIFY_UPDATE_COOKBOOK_RED, OnFlushCardRed);
			EventMgr.Unregister<bool>(EventDefine.RedShow_task, FlushTaskRed);
			// Destroying both timers keeps a pending cooldown from calling CreateNewSkill after
			// the panel has closed.
			Timer.DestroyTimer("SkillCD_1");
			Timer.DestroyTimer("SkillCD_2");
		}
		
		private void FlushTaskRed(bool isRed)
		{
			BtnTask.transform.Find("Red").gameObject.SetActiveOptimize(isRed);
		}

		/// <summary>
		/// Below Trigger_type3_levellimit both skill buttons stay hidden and no timers are started.
		/// </summary>
		private void InitSkill()
		{
			BtnSkill1_addCoin.gameObject.SetActiveOptimize(false);
			BtnSkill2_addGem.gameObject.SetActiveOptimize(false);

			if (UserDataManager.instance.Level >=
				UserDataManager.instance.Trigger_type3_levellimit)
			{
				// The old timers are removed by name first, so calling InitSkill again restarts
				// both cooldowns from the beginning.
				Timer.DestroyTimer("SkillCD_1");
				Timer.DestroyTimer("SkillCD_2");
				// Cooldown lengths come from the global templates publicity_cd for coin and
				// drainage_cd for gem.
				Timer.AddTimer(GlobalTemplate.Tem("publicity_cd").goobal_num, false, 1, "SkillCD_1",
					(_ =>
					{
						CreateNewSkill(SkillType.getCoin);
					}));

				Timer.AddTimer(GlobalTemplate.Tem("drainage_cd").goobal_num, false, 1, "SkillCD_2",
					(_ =>
					{
						CreateNewSkill(SkillType.getGem);
					}));
			}
			
			
		}

		/// <summary>
		/// Maps a skill type to its button and shows it. Any other type leaves targetGo null, and
		/// the guard skips it.
		/// </summary>
		private void CreateNewSkill(SkillType type)
		{
			GameObject targetGo = null;
			switch (type)
			{
				case SkillType.getCoin:
					targetGo = BtnSkill1_addCoin.gameObject;
					break;
				case SkillType.getGem:
					targetGo = BtnSkill2_addGem.gameObject;
					break;
			}

			if (targetGo.IsNotNull())
			{
				targetGo.gameObject.SetActiveOptimize(true);
			}
		}
		
		/// <summary>
		/// Hides the clicked skill button and restarts only that skill's cooldown, leaving the
		/// other timer running.
		/// </summary>
		private void RecycleSkill(SkillType type)
		{
			UnityEngine.UI.Button targetBtn = null;
			switch (type)
			{
				case SkillType.getCoin:
					targetBtn = BtnSkill1_addCoin;
					
					Timer.DestroyTimer("SkillCD_1");
					Timer.AddTimer(GlobalTemplate.Tem("publicity_cd").goobal_num, false, 1, "SkillCD_1",
						(_ =>
						{
							CreateNewSkill(SkillType.getCoin);
						}));
					break;
				case SkillType.getGem:
					targetBtn = BtnSkill2_addGem;
					Timer.DestroyTimer("SkillCD_2");
					Timer.AddTimer(GlobalTemplate.Tem("drainage_cd").goobal_num, false, 1, "SkillCD_2",
						(_ =>
						{
							CreateNewSkill(SkillType.getGem);
						}));
					break;
			}

			targetBtn.gameObject.SetActive(false);
		}
	}
}
