/*
 * Empty data type for UITaskPanel; the panel reads nothing from it.
 */
namespace QFramework
{
	using UnityEngine;
	using UnityEngine.UI;

	public class UITaskPanelData : UIPanelData
	{
	}
}
