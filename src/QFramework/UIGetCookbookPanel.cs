/*
 * Fills the recipe popup from the CookbookTemplate row named by cookbookKey in
 * UIGetCookbookPanelData. The icon is loaded from Resources at "sprites/" plus the row's icon
 * name, and the name and description go through Localization. BtnOk closes the panel. Data arrives
 * through OnInit or OnOpen and is stored in mData, whose setter also updates the base mUIData.
 */
namespace QFramework
{
	using UnityEngine;
	using UnityEngine.UI;

	/// <summary>
	/// Popup showing the icon, name and description of a newly unlocked recipe.
	/// </summary>
	public class UIGetCookbookPanel : UIPanel
	{
		public const string NAME = "UIGetCookbookPanel";

		[SerializeField]
		public UnityEngine.UI.Image Icon;
		[SerializeField]
		public UnityEngine.UI.Text Text_Name;
		[SerializeField]
		public UnityEngine.UI.Text Text_Des;
		[SerializeField]
		public UnityEngine.UI.Button BtnOk;


		private UIGetCookbookPanelData mPrivateData = null;

		public UIGetCookbookPanelData mData
		{
			get     { return mPrivateData ?? (mPrivateData = new UIGetCookbookPanelData()); }
			set
			{
				mUIData     = value;
				mPrivateData = value;
			}
		}

		protected override void ClearUIComponents()
		{
			Icon = null;
			Text_Name = null;
			Text_Des = null;
			BtnOk = null;
			mData = null;
		}

		protected override void ProcessMsg(int eventId, QMsg msg)
		{
		}

		protected override void OnInit(IUIData uiData)
		{
			mData = uiData as UIGetCookbookPanelData ?? new UIGetCookbookPanelData();
		}

		protected override void OnOpen(IUIData uiData)
		{
			// Data that is not UIGetCookbookPanelData, null included, keeps the previous key, so
			// reopening without data shows the same recipe again.
			mData = uiData as UIGetCookbookPanelData ?? mData;
			CookbookTemplate config = CookbookTemplate.Tem(mData.cookbookKey);
			Icon.sprite = UGUITool.LoadSprite("sprites/" + config.cookbook_icon);
			// Sizes the Image to the loaded sprite's own pixel size, so icons of different sizes
			// are not stretched to one fixed box.
			Icon.SetNativeSize();
			Text_Name.text = Localization.Get(config.cookbook_name.ToString());
			Text_Des.text = Localization.Get(config.cookbook_des.ToString());
		}

		protected override void RegisterUIEvent()
		{
			base.RegisterUIEvent();
			BtnOk.onClick.AddListener(() =>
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
