/*
 * Data for UIUnlockNewRoomPanel; RoomId selects its room and carrier templates.
 */
namespace QFramework
{
	using UnityEngine;
	using UnityEngine.UI;

	public class UIUnlockNewRoomPanelData : UIPanelData
	{
		public int RoomId;
	}
}
