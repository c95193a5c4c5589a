/*
 * Sets up one entry in the counter list from a config key and makes clicking it select that entry
 * in the parent panel. Init reads the key's hundreds digit: 5 marks a special entry with a fixed
 * icon, and any other value takes an icon by stage from the promotion template and shows the got
 * overlay while the entry is locked. A click moves the camera to the entry's machine model for
 * non-special entries, then makes the panel show the entry's details and highlights this entry
 * alone. Init may run again on the same instance.
 */
using QFramework;
using UnityEngine;
using UnityEngine.UI;

namespace QFramework
{
	public class CounterClone : UIElement
	{
		[SerializeField] public Button Cur;
		[SerializeField] public Image Icon;
		[SerializeField] public RawImage got;
		
		private UICounterPanel m_myPanel;
		private string m_configKey;
		private CarrierLevelTemplate m_config;

		public void Clear()
		{
			Cur = null;
			Icon = null;
			got = null;
		}

		public override string ComponentName
		{
			get { return "CounterClone"; }
		}

		private void Awake()
		{
		}

		protected override void OnBeforeDestroy()
		{
		}
		
		internal void Init(string key, UICounterPanel myPanel)
		{
			m_configKey = key;
			m_myPanel = myPanel;

			// Integer division keeps the hundreds digit, so "502" gives 5 and "302" gives 3.
			bool isSpecial = (int.Parse(m_configKey) / 100 == 5);

			CarrierLevelTemplate config = CarrierLevelTemplate.Tem(m_configKey);
			m_config = config;
			var button = transform.GetComponent<Button>();
			// Init can run again on the same instance, and without this each call would stack
			// another listener.
			button.onClick.RemoveAllListeners();
			button.onClick.AddListener(() =>
			{
				if (!isSpecial)
				{
					var anchor = GlobalManager.instance.GameMap.m_environment.FindGoByName("Machine_" + config.key);
					GlobalManager.instance.LootAtTheModel(anchor, new Vector3(0f, -2f, 0f), 4f);
				}

				m_myPanel.FlushTop(m_config, this);
				// All highlights are cleared before this entry's own is shown, so only one stays
				// visible.
				m_myPanel.ResetAllCur();
				Cur.gameObject.SetActiveOptimize(true);
				Common.PlaySoundEffect("Common:sound_button2");
			});
			
			if (isSpecial)
			{
				got.gameObject.SetActiveOptimize(false);
				if (config.key == "500")
				{
					Icon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game2, "icon_xiaoer");
					Icon.SetNativeSize();
				} else if (config.key == "501")
				{
					Icon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game2, "icon_chucai");
					Icon.SetNativeSize();
				} else if (config.key == "502")
				{
					Icon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game2, "icon_songhuo");
					Icon.SetNativeSize();
				}
			}
			else
			{
				got.gameObject.SetActiveOptimize(!CardManager.instance.IsUnlockByConfig(config));
				int roomId = int.Parse(m_configKey) / 100;
				int stage = UserDataManager.instance.RoomDatas[roomId].seatStages[config.index];
				//根据品质去更新 Icon 图标
				var icons = CarrierPromotionTemplate.Tem(roomId.ToString()).carrier_icon.StringToList_comma();
				// Stage 0 and stage 1 both use icons[0], and stage 3 uses icons[2].
				string icon = (stage <= 0) ? icons[0] : icons[stage - 1];
				Icon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game2, icon);
				Icon.SetNativeSize();
			}

			Icon.transform.localScale = Vector3.one * 0.8f;
		}
	}
}
