/*
 * Empty data type for UITopSubPanel; the panel reads nothing from it.
 */
namespace QFramework
{
	using UnityEngine;
	using UnityEngine.UI;

	public class UITopSubPanelData : UIPanelData
	{
	}
}
