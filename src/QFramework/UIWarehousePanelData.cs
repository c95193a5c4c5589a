/*
 * Data object for the warehouse panel; it adds nothing to UIPanelData.
 */
using UnityEngine;

namespace QFramework
{
	public class UIWarehousePanelData : UIPanelData
	{
	}
}
