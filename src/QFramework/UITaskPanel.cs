/*
 * Task panel listing daily tasks in Content1 and achievements in Content2, with a daily activity
 * bar of five reward boxes. OnOpen refreshes daily info and red dots, then FlushContent hides each
 * list's rows, sorts the task keys by progress, sets the tab's red dot and fills rows through
 * InitChild. Claiming a task grants activity, coins or gems by config.reward, adds any exp, and
 * calls Open to rebuild both lists. FlushDailyActive draws the activity bar against the fifth
 * box's active_point and lets open, unclaimed boxes grant their rewards.
 */
namespace QFramework
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.UI;

	public class UITaskPanel : UIPanel
	{
		public const string NAME = "UITaskPanel";
		
		[SerializeField]
		public UnityEngine.UI.Button BtnClose;
		[SerializeField]
		public UnityEngine.UI.RawImage RedToggle1;
		[SerializeField]
		public UnityEngine.UI.RawImage RedToggle2;
		[SerializeField]
		public RectTransform Content1;
		[SerializeField]
		public UnityEngine.UI.Image LevelSlider;
		[SerializeField]
		public UnityEngine.UI.Text TextLv;
		[SerializeField]
		public UnityEngine.UI.Text TextLvMax;
		[SerializeField]
		public UnityEngine.UI.Text Text_curExp;
		[SerializeField]
		public RectTransform Boxs;
		[SerializeField]
		public RectTransform Content2;


        private UITaskPanelData mPrivateData = null;

		public UITaskPanelData mData
		{
			// Lazily created on first read, so mData is never null; the setter also feeds the base
			// mUIData.
			get     { return mPrivateData ?? (mPrivateData = new UITaskPanelData()); }
			set
			{
				mUIData     = value;
				mPrivateData = value;
			}
		}

		protected override void ClearUIComponents()
		{
			BtnClose = null;
			RedToggle1 = null;
			RedToggle2 = null;
			Content1 = null;
			LevelSlider = null;
			TextLv = null;
			TextLvMax = null;
			Text_curExp = null;
			Boxs = null;
			Content2 = null;
			mData = null;
		}

		protected override void ProcessMsg(int eventId, QMsg msg)
		{
		}

		protected override void OnInit(IUIData uiData)
		{
			mData = uiData as UITaskPanelData ?? new UITaskPanelData();
		}

		protected override void OnOpen(IUIData uiData)
		{
			// Daily info and red dots are refreshed before any task counts are read.
			UserDataManager.instance.RefreshDaliyInfo();
			TaskManager.instance.CheckRed();
			FlushContent(Content2,TaskType.achievement);
			FlushContent(Content1,TaskType.daily);
			FlushDailyActive();
		}

		void FlushContent(RectTransform Content,TaskType type)
		{
			// Hides every row; InitChild reactivates only as many as there are valid keys, so
			// leftovers stay hidden.
			for (int i = Content.childCount - 1; i >= 0; i--)
			{
				Content.GetChild(i).gameObject.SetActiveOptimize(false);
			}

			RectTransform content = Content;
			// Child 0 is both template and first row, so Content needs at least one child or
			// GetChild throws.
			Transform clone = Content.GetChild(0);
			int index = 0;
			
			List<string> keys = TaskManager.instance.GetCurTasksByType(type);
			bool hasReward = false;
			// Sorts by progress ratio, highest first, through the negated comparison: a task at
			// 3/3 (1.0) comes before one at 5/10 (0.5).
			keys.Sort((a,b)=>
			{
				float ap = TaskManager.instance.GetNumByCondition(TaskTemplate.Tem(a).execute_condition, TaskTemplate.Tem(a).execute_id) * 1f / TaskTemplate.Tem(a).execute_value;
				float bp = TaskManager.instance.GetNumByCondition(TaskTemplate.Tem(b).execute_condition, TaskTemplate.Tem(b).execute_id) * 1f / TaskTemplate.Tem(b).execute_value;
				return -ap.CompareTo(bp);
			});
			foreach (var item in keys)
			{
				// Any task at or past its target lights the tab's red dot.
				if (TaskManager.instance.GetNumByCondition(TaskTemplate.Tem(item).execute_condition, TaskTemplate.Tem(item).execute_id) * 1f / TaskTemplate.Tem(item).execute_value >= 1)
				{
					hasReward = true;
				}
			}
			
			if (type == TaskType.daily)
			{
				RedToggle1.gameObject.SetActiveOptimize(hasReward);
			}
			else
			{
				RedToggle2.gameObject.SetActiveOptimize(hasReward);
			}
			foreach (var key in keys)
			{
				// Skipped keys take no row, so index counts only filled rows.
				if(StringExtention.IsNullOrEmpty(key) || TaskTemplate.Tem(key) == null) continue;
				Transform child;
				if (index < content.childCount)
				{
					child = content.GetChild(index);
				}
				else
				{
					GameObject row = UnityEngine.Object.Instantiate(clone).gameObject;
					child = row.transform;
					child.SetParent(content);
					child.localScale = Vector3.one;
				}
				InitChild(child,key);
				++index;
			}
		}

		/// <summary>
		/// Activates the row first, reads progress from GetNumByCondition, and builds the claim
		/// listener from values captured now.
		/// </summary>
		void InitChild(Transform child, string key)
		{
			child.gameObject.SetActiveOptimize(true);
			Text Name = child.Find("Name").GetComponent<Text>();

			Text Num = child.Find("Slider/Num").GetComponent<Text>();
			Button BtnGet = child.Find("BtnGet").GetComponent<Button>();
			Text text = child.Find("BtnGet/Text").GetComponent<Text>();
			Text Money = child.Find("Money").GetComponent<Text>();
			Image MoneyIcon = child.Find("Money/MoneyIcon").GetComponent<Image>();
			Image levelSlider = child.Find("Slider/LevelSlider").GetComponent<Image>();
			Transform Text_exp = child.Find("IconBg/Text_exp");

			TaskTemplate config = TaskTemplate.Tem(key);
			if (config == null) return;
			TaskTemplate nextconfig = config.execute_id > 0 ? TaskTemplate.Tem(config.execute_id) : null;

			Name.text = GetTaskName(config);
			Money.text = UnitConversion.StringDisplay(config.value);
			// Reward type 1 shows icon_tb; every other type shows icon_yb.
			MoneyIcon.sprite = config.reward == 1
				? UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "icon_tb")
				: UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "icon_yb");
			MoneyIcon.SetNativeSize();
			int cur = TaskManager.instance.GetNumByCondition(config.execute_condition, config.execute_id);
			// isComplete is fixed when the row is built; the Get button is only visible when it is
			// true.
			bool isComplete = cur >= config.execute_value;
			BtnGet.gameObject.SetActive(isComplete);
			BtnGet.onClick.RemoveAllListeners();
			BtnGet.onClick.AddListener(() =>
			{
				if (isComplete)
				{
					TaskManager.instance.TaskGetReward(key);

					// Reward 0 adds the task's active points to Daily_exp and redraws the bar; 1
					// adds config.value as coins; any other value parses config.value as a gem
					// count.
					if (config.reward == 0)
					{
						UserDataManager.instance.Daily_exp += config.active;
						FlushDailyActive();
					}
					else if (config.reward == 1)
					{
						CoinManager.instance.AddCoin(config.value, true, GetCoinSourceType.fromTasks);
					}
					else
					{
						CoinManager.instance.AddGem(int.Parse(config.value), GetGemSourceType.fromTasks);
					}

					if (config.exp > 0)
					{
						UserDataManager.instance.AddExp(config.exp);
					}
					MagicTavernHelper.Track("task", config.key, 2, UserDataManager.instance.CumulativeTime);
					// Calling Open again rebuilds both lists after the claim.
					Open();
				}
			});

			text.color = isComplete ? Color.white : new Color(0.49411765f, 0.52156866f, 0.5921569f);
			Num.text = $"{UnitConversion.StringDisplay(cur.ToString())}/{UnitConversion.StringDisplay(config.execute_value.ToString())}";
			// Example: 12 of 10 gives 1.2, which Image.fillAmount clamps to 1.
			levelSlider.fillAmount = cur * 1f / config.execute_value;
			if (Text_exp != null)
			{
				Text_exp.GetComponent<Text>().text =  config.active.ToString();
			}
		}

		/// <summary>
		/// Box thresholds are equal fifths of box 5's active_point. Example: active_point 100 and
		/// Daily_exp 45 give p 0.45, so boxes 0 (0.2) and 1 (0.4) are open and labels read 20, 40,
		/// 60, 80, 100. IsCanGetDailyReward ends true only if some box is open and unclaimed.
		/// </summary>
		void FlushDailyActive()
		{
			UserDataManager.instance.IsCanGetDailyReward = false;
			int allActive = 0;
			int boxNums = 5;

			DailyRewardBoxTemplate lastBoxConfig = DailyRewardBoxTemplate.Tem(boxNums.ToString());
			allActive = lastBoxConfig.active_point;

			float p = UserDataManager.instance.Daily_exp * 1f / allActive;
			LevelSlider.fillAmount = p;
			Text_curExp.text = UserDataManager.instance.Daily_exp.ToString();
			for (int i = 0; i < boxNums; i++)
			{
				Transform box = Boxs.GetChild(i);
				// The index goes in the name because a lambda capturing i would see its final
				// value, 5, since a for variable is shared across iterations.
				box.gameObject.name = i.ToString();
				bool isOpen = p >= 1f * (i + 1) / boxNums;
				// Daily_gots needs at least five entries.
				bool isGot = UserDataManager.instance.Daily_gots[i];
				Transform close = box.Find("close");
				Transform open = box.Find("open");
				Transform vfx = box.Find("vfx");
				box.Find("RawImage/Text_exp").GetComponent<Text>().text = (allActive * ( i + 1) / boxNums).ToString();
				if (!isGot)
				{
					close.gameObject.SetActive(true);
					open.gameObject.SetActive(false);
				}
				else
				{
					close.gameObject.SetActive(false);
					open.gameObject.SetActive(true);
				}

				var isShowVfx =  isOpen && !isGot;
				vfx.gameObject.SetActiveOptimize(isShowVfx);
				if (isShowVfx)
				{
					UserDataManager.instance.IsCanGetDailyReward = true;
				}
				box.GetComponent<Button>().onClick.RemoveAllListeners();
				box.GetComponent<Button>().onClick.AddListener(() =>
				{
					int index = int.Parse(box.gameObject.name);
					Debug.Log(index);
					// isOpen and isGot are captured at build time; the FlushDailyActive call below
					// rebuilds the listeners with isGot true, so a box can't be claimed twice.
					if (isOpen && !isGot)
					{
						int id = index + 1;
						UserDataManager.instance.Daily_gots[index] = true;
						// Box index 0 maps to template id 1; each box grants two items.
						DailyRewardBoxTemplate config = DailyRewardBoxTemplate.Tem(id);
						var data = new UIGetRewardPanelData()
						{
							items = new List<Item>()
						};
						
						Item item = new Item();
						item.Id = config.reward_id1.ToString();
						item.Num = config.reward_num1;
						data.items.Add(item);
						
						item = new Item();
						item.Id = config.reward_id2.ToString();
						item.Num = config.reward_num2;
						data.items.Add(item);
						
						data.type = GetRewardSourceType.renwu;
						UIMgr.OpenPanel<UIGetRewardPanel>(data);
						FlushDailyActive();
					}
				});
			}
		}

		string GetTaskName(TaskTemplate config)
		{
			string name = "";
			if (config.isFormat)
			{
				// The localized task_guide is filled with a carrier name, a quality name, or
				// execute_value, depending on the condition.
				switch (config.execute_condition)
				{
					case "shebeigoumai":
						string id = CarrierLevelTemplate.Tem(config.execute_id.ToString()).carriername.ToString();
						name = string.Format(Localization.Get(config.task_guide.ToString()), Localization.Get(id));
						break;
					case "renyijinjie":
					case "quanbujinjie":
						// The quality comes from the last two digits of execute_id: 305 gives 5.
						string qname = GlobalManager.instance.GetQualityNameById(config.execute_id % 100);
						name = string.Format(Localization.Get(config.task_guide.ToString()), qname);
						break;
					default:
						name = string.Format(Localization.Get(config.task_guide.ToString()), config.execute_value);
						break;
				}
			}
			else
			{
				name = Localization.Get(config.task_guide.ToString());
			}
			return name;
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
			// Red dots are recomputed when the panel hides or closes, after any claims.
			TaskManager.instance.CheckRed();
		}

		protected override void OnClose()
		{
			TaskManager.instance.CheckRed();
		}
	}
}
