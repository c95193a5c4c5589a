/*
 * Empty data type for UIShopPanel; the panel reads nothing from it.
 */
namespace QFramework
{
	using UnityEngine;
	using UnityEngine.UI;

	public class UIShopPanelData : UIPanelData
	{
	}
}
