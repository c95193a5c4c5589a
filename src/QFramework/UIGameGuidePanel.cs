/*
 * Shows one guide step: OnOpen looks up the GuideTemplate row for the key held in
 * UIGameGuidePanelData and puts its localized text in Text_Guide, and a click on BtnMask closes
 * the panel. OnInit and OnOpen both store the passed data through mData, whose setter also updates
 * the base mUIData.
 */
namespace QFramework
{
	using UnityEngine;
	using UnityEngine.UI;

	/// <summary>
	/// Newcomer guide line over everything else; a tap on the full-screen mask closes it.
	/// </summary>
	public class UIGameGuidePanel : UIPanel
	{
		public const string NAME = "UIGameGuidePanel";

		[SerializeField]
		public UnityEngine.UI.Button BtnMask;
		[SerializeField]
		public UnityEngine.UI.Text Text_Guide;


		private UIGameGuidePanelData mPrivateData = null;

		public UIGameGuidePanelData mData
		{
			// After ClearUIComponents sets mData to null, the next read creates fresh data with
			// guideKey 0 rather than returning null.
			get     { return mPrivateData ?? (mPrivateData = new UIGameGuidePanelData()); }
			set
			{
				mUIData     = value;
				mPrivateData = value;
			}
		}

		protected override void ClearUIComponents()
		{
			BtnMask = null;
			Text_Guide = null;
			mData = null;
		}

		protected override void ProcessMsg(int eventId, QMsg msg)
		{
		}

		protected override void OnInit(IUIData uiData)
		{
			mData = uiData as UIGameGuidePanelData ?? new UIGameGuidePanelData();
		}

		protected override void OnOpen(IUIData uiData)
		{
			// A guide sent while one is showing replaces its text.
			mData = uiData as UIGameGuidePanelData ?? mData;
			// When StringTemplate has no row for the key, Localization.Get returns the key text
			// itself, so that text appears on screen.
			Text_Guide.text = Localization.Get(GuideTemplate.Tem(mData.guideKey).guide_text.ToString());
		}

		protected override void RegisterUIEvent()
		{
			base.RegisterUIEvent();
			BtnMask.onClick.AddListener(() =>
			{
				CloseSelf();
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
