namespace QFramework
{
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.UI;

	/// <summary>
	/// The items the reward panel shows and grants, and where they came from (which picks the
	/// reward video of the double button).
	/// </summary>
	public class UIGetRewardPanelData : UIPanelData
	{
		public GetRewardSourceType type;
		public List<Item> items;
	}
}
