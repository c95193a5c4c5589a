namespace QFramework
{
	using UnityEngine;
	using UnityEngine.UI;

	/// <summary>
	/// The GuideTemplate key of the guide step to show.
	/// </summary>
	public class UIGameGuidePanelData : UIPanelData
	{
		public int guideKey;
	}
}
