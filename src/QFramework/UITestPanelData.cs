/*
 * Empty data type for UITestPanel; it carries no fields.
 */
namespace QFramework
{
	using UnityEngine;
	using UnityEngine.UI;

	public class UITestPanelData : UIPanelData
	{
	}
}
