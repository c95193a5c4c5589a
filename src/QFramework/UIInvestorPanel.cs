/*
 * Shows a one-off offer of coins or gems. The amount is rolled when the panel opens. Depending on
 * isFree, it is granted either after a successful rewarded ad or directly by the free button. The
 * data's type chooses the sprites, localized texts and reward formula. Both claim paths close the
 * panel and call feitian to set FeitianCD. The close button dismisses the panel with no reward.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace QFramework
{
    public class UIInvestorPanel : UIPanel
    {
        public const string NAME = "UIInvestorPanel";

        [SerializeField] public RawImage Mask;
        [SerializeField] public Image Icon;
        [SerializeField] public Text Text_Name;
        [SerializeField] public Text Text_Des;

        [SerializeField] public Button BtnClose;
        [SerializeField] public Button BtnOkAD;
        [SerializeField] public Button BtnOkFree;

        [SerializeField]private Sprite[] icons;

        [SerializeField] public Image MoneyIcon;
        [SerializeField] public Text Text_CoinNum;
        [SerializeField]private Sprite[] moneyIcons;

        private UIInvestorPanelData mPrivateData = null;

        /// <summary>
        /// The lazy getter never returns null; the setter keeps the base mUIData in step.
        /// </summary>
        public UIInvestorPanelData mData
        {
            get { return mPrivateData ?? (mPrivateData = new UIInvestorPanelData()); }
            set
            {
                mUIData = value;
                mPrivateData = value;
            }
        }

        protected override void ClearUIComponents()
        {
            Mask = null;
            Icon = null;
            Text_Name = null;
            Text_Des = null;
            BtnClose = null;
            BtnOkAD = null;
            BtnOkFree = null;
            MoneyIcon = null;
            Text_CoinNum = null;
            mData = null;
        }

        protected override void OnInit(IUIData uiData = null)
        {
            mData = uiData as UIInvestorPanelData ?? new UIInvestorPanelData();

            // Exactly one claim button shows: the free one when isFree is set, the ad one
            // otherwise.
            BtnOkFree.gameObject.SetActive(mData.isFree);
            BtnOkAD.gameObject.SetActive(!mData.isFree);
        }

        protected override void OnOpen(IUIData uiData = null)
        {
            // Index 0 of icons and moneyIcons serves coins and index 1 serves gems, so both arrays
            // need at least two sprites. Other SkillType values set no sprite, text or listener.
            switch (mData.type)
            {
                case SkillType.getCoin:
                    Icon.sprite = icons[0];
                    MoneyIcon.sprite = moneyIcons[0];
                    Text_Name.text = Localization.Get("1035");
                    Text_Des.text = Localization.Get("1036");
                    // Float Range over the template min and max, so the multiplier can be
                    // fractional.
                    float gold_random =
                        UnityEngine.Random.Range(GlobalTemplate.Tem("investor_coin_min").goobal_num,
                            GlobalTemplate.Tem("investor_coin_max").goobal_num);
                    // Income per second times the roll, passed through a string into BigDecimal.
                    // For example, 12 per second times 25.5 gives 306. The value is captured by
                    // both claim lambdas, so the amount shown is the amount granted.
                    BigDecimal getCoinNum = new BigDecimal(CardManager.instance.GetIncomeSec() * gold_random + "");
                    Text_CoinNum.text = UnitConversion.ConvertString(getCoinNum.GetValue());
                    BtnOkAD.onClick.AddListener(() =>
                    {
                        AdsManager.ShowRewardAds(AdsManager.ERewardVideoType.RewardVideoReward_investor_coin, null,
                            isSuc =>
                            {
                                // On a failed or skipped ad nothing is granted and the panel stays
                                // open.
                                if (isSuc)
                                {
                                    CoinManager.instance.AddCoin(getCoinNum, true,
                                        GetCoinSourceType.videoReward);
                                    this.CloseSelf();
                                    feitian();
                                }
                            });
                    });
                    BtnOkFree.onClick.AddListener(() =>
                    {
                        // Only the free coin claim sets this flag. Set before the coins arrive, or
                        // their refresh shows the coin button again at once.
                        UserDataManager.instance.IsGetFreeSkillReward = true;
                        CoinManager.instance.AddCoin(getCoinNum, true,
                            GetCoinSourceType.videoReward);
                        this.CloseSelf();
                        feitian();
                    });

                    break;
                case SkillType.getGem:
                    Icon.sprite = icons[1];
                    MoneyIcon.sprite = moneyIcons[1];
                    Text_Name.text = Localization.Get("1062");
                    Text_Des.text = Localization.Get("1063");
                    // The float roll is truncated by the cast, so 7.9 becomes 7.
                    int gem_random =
                        (int)UnityEngine.Random.Range(GlobalTemplate.Tem("investor_diamond_min").goobal_num,
                            GlobalTemplate.Tem("investor_diamond_max").goobal_num);
                    Text_CoinNum.text = "" + gem_random;
                    BtnOkAD.onClick.AddListener(() =>
                    {
                        AdsManager.ShowRewardAds(AdsManager.ERewardVideoType.RewardVideoReward_investor_gem, null,
                            isSuc =>
                            {
                                if (isSuc)
                                {
                                    CoinManager.instance.AddGem(gem_random,
                                        GetGemSourceType.videoReward);
                                    this.CloseSelf();
                                    feitian();
                                }
                            });
                    });
                    BtnOkFree.onClick.AddListener(() =>
                    {
                        CoinManager.instance.AddGem(gem_random, GetGemSourceType.videoReward);
                        this.CloseSelf();
                        feitian();
                    });
                    break;
            }

            // Resizes the icon to the pixel size of the sprite just chosen.
            Icon.SetNativeSize();
        }

        /// <summary>
        /// Sets UserDataManager.FeitianCD from the "publicity_and_drainage" template; called after
        /// either kind of claim.
        /// </summary>
        void feitian()
        {
            UserDataManager.instance.FeitianCD =
                GlobalTemplate.Tem("publicity_and_drainage").goobal_num;
        }

        protected override void RegisterUIEvent()
        {
            base.RegisterUIEvent();
            // Closes without granting anything.
            BtnClose.onClick.AddListener(() => { CloseSelf(); });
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
