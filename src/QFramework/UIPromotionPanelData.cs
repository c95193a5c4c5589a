/*
 * Carries isFree, choosing UIPromotionPanel's free or ad button.
 */
namespace QFramework
{
	// Generate Id:D9CAD7CD-D344-4C96-901B-BEC47083875B
	public class UIPromotionPanelData : UIPanelData
	{
		public bool isFree;
	}
}
