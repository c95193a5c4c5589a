/*
 * Carries no fields, and UICounterPanel makes one when opened without data.
 */
using QFramework;

namespace QFramework
{
	public class UICounterPanelData : UIPanelData
	{
	}
}
