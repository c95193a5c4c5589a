/*
 * Loading screen that closes either from its button or when a timer named "close" fires. After
 * closing it waits 0.2 seconds, then asks the guide to show if the guide is on and its first step
 * isn't done.
 */
using UnityEngine;
using UnityEngine.UI;

namespace QFramework
{
    public class UILoadingPanel : UIPanel
    {
        public const string NAME = "UILoadingPanel";

        [SerializeField] public Button BtnClose;

        private UILoadingPanelData mPrivateData = null;

        public UILoadingPanelData mData
        {
            get { return mPrivateData ?? (mPrivateData = new UILoadingPanelData()); }
            set
            {
                mUIData = value;
                mPrivateData = value;
            }
        }

        protected override void ClearUIComponents()
        {
            BtnClose = null;
            mData = null;
        }

        protected override void OnInit(IUIData uiData = null)
        {
            mData = uiData as UILoadingPanelData ?? new UILoadingPanelData();
        }

        protected override void OnOpen(IUIData uiData = null)
        {
            BtnClose.onClick.AddListener(() =>
            {
                // Destroys the pending timer so it does not later run CloseMySelf a second time.
                Timer.DestroyTimer("close");
                CloseMySelf();
            });
            Timer.AddTimer(45, false, 1, "close", args =>
            {
                CloseMySelf();
            });
        }

        void CloseMySelf()
        {
            CloseSelf();
            // The guide check runs after a short delay rather than straight after CloseSelf.
            Timer.DelayCallBack(0.2f, args =>
            {
                if (!UserDataManager.instance.IsOkGuideStep1 &&
                    UserDataManager.instance.IsOpenGuide)
                {
                    EventMgr.Notify(EventID.UpdateGuide,(int)EGuideUpdateType.ShowGuide);
                }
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
