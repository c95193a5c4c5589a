namespace QFramework
{
	using UnityEngine;
	using UnityEngine.UI;

	/// <summary>
	/// Data passed when the hotel panel opens. It carries no fields.
	/// </summary>
	public class UIHotelPanelData : UIPanelData
	{
	}
}
