namespace QFramework
{
	using UnityEngine;
	using UnityEngine.UI;

	/// <summary>
	/// The CookbookTemplate key of the recipe just unlocked.
	/// </summary>
	public class UIGetCookbookPanelData : UIPanelData
	{
		public string cookbookKey;
	}
}
