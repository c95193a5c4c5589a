/*
 * Data for UITipsPanel; contentString is the toast's text.
 */
namespace QFramework
{
	using UnityEngine;
	using UnityEngine.UI;

	public class UITipsPanelData : UIPanelData
	{
		public string contentString;
	}
}
