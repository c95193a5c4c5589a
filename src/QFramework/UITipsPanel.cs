/*
 * Toast panel that shows mData.contentString and closes itself when its animation ends. OnInit
 * resets the Tips image to the origin, stops any animation running on it, then moves it from zero
 * to (0, 40, 0) over 1.5 seconds, calling CloseSelf on completion.
 */
namespace QFramework
{
	using UnityEngine;
	using UnityEngine.UI;

	public class UITipsPanel : UIPanel
	{
		public const string NAME = "UITipsPanel";
		
		[SerializeField]
		public UnityEngine.UI.Image Tips;
		[SerializeField]
		public UnityEngine.UI.Text Content;
        


		private UITipsPanelData mPrivateData = null;

		public UITipsPanelData mData
		{
			get     { return mPrivateData ?? (mPrivateData = new UITipsPanelData()); }
			set
			{
				mUIData     = value;
				mPrivateData = value;
			}
		}

		protected override void ClearUIComponents()
		{
			Tips = null;
			Content = null;
			mData = null;
		}

		protected override void ProcessMsg(int eventId, QMsg msg)
		{
		}

		protected override void OnInit(IUIData uiData)
		{
			mData = uiData as UITipsPanelData ?? new UITipsPanelData();
			Tips.gameObject.transform.localPosition = Vector3.zero;
			
			// With no data passed, the fallback object leaves contentString null.
			Content.text = mData.contentString;
			AnimSystem.StopAnim(Tips.gameObject, false);
			
			AnimSystem.UguiMove(Tips.gameObject, Vector3.zero, new Vector3(0, 40, 0), 1.5f, 0, InterpType.Default, false,
				RepeatType.Once, -1, delegate
				{
					CloseSelf();
				});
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
