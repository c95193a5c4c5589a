/*
 * Holds the panel's serialized UI references and its data object. ClearUIComponents drops every
 * reference and resets mData. Reading mData creates an empty UICookbookPanelData when none is
 * stored. Setting it writes both the base mUIData and the private field, so the two stay the same.
 */
using UnityEngine;
using UnityEngine.UI;
using QFramework;

namespace QFramework
{
	public partial class UICookbookPanel
	{
		[SerializeField] public Button BtnClose;
		[SerializeField] public RectTransform Content;
		[SerializeField] public CookBookClone Clone;
		[SerializeField] public Image IconBg;
		[SerializeField] public Image Icon;
		[SerializeField] public Text Text_Quality;
		[SerializeField] public Text Text_Name;
		[SerializeField] public Text Text_Des;
		[SerializeField] public Button BtnOpen;
		[SerializeField] public Text Text_Num;

		public const string NAME = "UICookbookPanel";
		
		private UICookbookPanelData mPrivateData = null;
		
		protected override void ClearUIComponents()
		{
			BtnClose = null;
			Content = null;
			Clone = null;
			IconBg = null;
			Icon = null;
			Text_Quality = null;
			Text_Name = null;
			Text_Des = null;
			BtnOpen = null;
			Text_Num = null;
			
			mData = null;
		}
		
		public UICookbookPanelData mData
		{
			get
			{
				return mPrivateData ?? (mPrivateData = new UICookbookPanelData());
			}
			set
			{
				mUIData = value;
				mPrivateData = value;
			}
		}
	}
}
