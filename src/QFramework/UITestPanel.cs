/*
 * Empty panel shell that only keeps a typed data object, created lazily on first read and mirrored
 * into the base mUIData on assignment; every lifecycle hook does nothing.
 */
namespace QFramework
{
	using UnityEngine;
	using UnityEngine.UI;

	public class UITestPanel : UIPanel
	{
		public const string NAME = "UITestPanel";

        private UITestPanelData mPrivateData = null;

		public UITestPanelData mData
		{
			get     { return mPrivateData ?? (mPrivateData = new UITestPanelData()); }
			set
			{
				mUIData     = value;
				mPrivateData = value;
			}
		}

		protected override void ClearUIComponents()
		{
			mData = null;
		}

		protected override void ProcessMsg(int eventId, QMsg msg)
		{
		}

		protected override void OnInit(IUIData uiData)
		{
			// Null or a different data type falls back to a fresh UITestPanelData.
			mData = uiData as UITestPanelData ?? new UITestPanelData();
		}

		protected override void OnOpen(IUIData uiData)
		{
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
