/*
 * Shows a level-up banner whose sprite depends on the data's type. It slides the banner up 40
 * units over 1.5 seconds and closes the panel when the animation ends. OnInit puts the banner back
 * at the origin so each showing starts from the same place.
 */
using UnityEngine;
using UnityEngine.UI;

namespace QFramework
{
    public class UILevelUpPanel : UIPanel
    {
        public const string NAME = "UILevelUpPanel";

        [SerializeField] public Image Tips;

        [SerializeField] private Sprite[] pics;

        private UILevelUpPanelData mPrivateData = null;
        public UILevelUpPanelData mData
        {
            get { return mPrivateData ?? (mPrivateData = new UILevelUpPanelData()); }
            set
            {
                mUIData = value;
                mPrivateData = value;
            }
        }

        protected override void ClearUIComponents()
        {
            Tips = null;
            mData = null;
        }

        protected override void OnInit(IUIData uiData = null)
        {
            mData = uiData as UILevelUpPanelData ?? new UILevelUpPanelData();
            // Resets the position, since the animation leaves the banner 40 units up.
            Tips.gameObject.transform.localPosition = Vector3.zero;
        }

        protected override void OnOpen(IUIData uiData = null)
        {
            switch (mData.type)
            {
                case LevelUpType.gameLevel:
                    Tips.sprite = pics[0];
                    break;
                case LevelUpType.seatStageUp:
                    Tips.sprite = pics[1];
                    break;
            }

            // Stops any animation still running on the banner, so a reopen doesn't stack two
            // moves.
            AnimSystem.StopAnim(Tips.gameObject);
            AnimSystem.UguiMove(Tips.gameObject, new Vector3(0, 0, 0), new Vector3(0, 40, 0),
                1.5f, 0, InterpType.Default, false, RepeatType.Once, -1, (args) =>
                {
                    this.CloseSelf();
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
