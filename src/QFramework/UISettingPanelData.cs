namespace QFramework
{
	// Generate Id:fc31b410-fe06-4d2b-9f03-a12493a0ee39
	public class UISettingPanelData : UIPanelData
	{
	}
}
