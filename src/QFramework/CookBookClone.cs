/*
 * Fills one recipe entry in the cookbook list from its config template and the player's ownership
 * and chip counts, and wires the entry's button to drive the panel's detail section. The panel
 * calls Init(key, panel) while building the list. The parameterless Init replays the stored key
 * and panel to refresh the entry. A click pushes the config to the panel, clears every entry's Cur
 * highlight, shows this one's, then refreshes itself.
 */
using UnityEngine;
using UnityEngine.UI;

namespace QFramework
{
    public class CookBookClone : UIElement
    {
        public override string ComponentName {get => "CookBookClone";}
        [SerializeField] public Button Cur;
		[SerializeField] public Image Icon;
		[SerializeField] public RawImage got;
		[SerializeField] public Text Text_Name;
		[SerializeField] public Text Text_Quality;
		[SerializeField] public Text Text_Num;
		[SerializeField] public RawImage Red;

        UICookbookPanel m_myPanel;
        string m_configKey;
        CookbookTemplate m_config;

        public void Clear()
        {
            Cur = null;
            Icon = null;
            got = null;
            Text_Name = null;
            Text_Quality = null;
            Text_Num = null;
            Red = null;
        }

        private void Awake()
        {
        }

        protected override void OnBeforeDestroy()
        {
        }

        /// <summary>
        /// Needs a prior Init(key, panel), otherwise the key and panel are null.
        /// </summary>
        internal void Init()
        {
            Init(m_configKey, m_myPanel);
        }

        internal void Init(string key,UICookbookPanel myPanel)
        {
            m_configKey = key;
            m_myPanel = myPanel;
            var config = CookbookTemplate.Tem(m_configKey);
            m_config = config;
            bool had = UserDataManager.instance.IsHaveInCookbookKeys(key);
            Icon.sprite = UGUITool.LoadSprite($"sprites/{config.cookbook_icon}");
            Icon.SetNativeSize();
            Text_Name.text = Localization.Get(config.cookbook_name.ToString());
            got.gameObject.SetActiveOptimize(!had);

            Text_Num.gameObject.SetActiveOptimize(!had);
            Text_Num.text = $"{ItemManager.instance.GetNum_CookBookChip(config.chipItemId)}/{config.chipNeedNum}";
            // Red shows only while the recipe is unowned and chips reach chipNeedNum; with a need
            // of 5, holding 5 shows it and holding 4 does not.
            Red.gameObject.SetActive(ItemManager.instance.GetNum_CookBookChip(config.chipItemId) >= config.chipNeedNum && !had);
            string nameById = GlobalManager.instance.GetQualityNameById(config.cookbook_type);
            if (nameById.IsNotNullAndEmpty())
            {
                Text_Quality.transform.parent.gameObject.SetActive(true);
                Text_Quality.text = nameById;
            }
            else
            {
                Text_Quality.transform.parent.gameObject.SetActive(false);
            }
            var btn = transform.GetComponent<Button>();
            // Init runs again on every click and every panel open, so old listeners are removed
            // first; otherwise one click would fire the handler several times.
            btn.onClick.RemoveAllListeners();
            btn.onClick.AddListener(() =>
            {

                m_myPanel.FlushTop(m_config, this);
                m_myPanel.ResetAllCur();
                // Set after ResetAllCur, which also hides this entry's own Cur.
                Cur.gameObject.SetActiveOptimize(true);
                Init();
            });
        }
    }

}
