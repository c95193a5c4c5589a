namespace QFramework
{
	// Generate Id:e395895c-b125-4d21-9232-1e65f25bd20e
	public class UIMainPanelData : UIPanelData
	{
	}
}
