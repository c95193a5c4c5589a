/*
 * Plays a click sound on the attached Button or Toggle, chosen by MusicType, unless Voice.GetVoice
 * reports sound off.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonSoundEffect : MonoBehaviour {
	//（0为简易，1为toggle）
	public UiType uiType;
	public enum UiType
	{
		Button,
		Toggle,
	}

	public enum ButtonType
    {
		//主界面
		MainPanel,
		Nomal,
		Close
	}
	/// <summary>
	/// 推送按钮播放声音，关闭按钮播放声音
	/// </summary>
	public ButtonType MusicType = ButtonType.Nomal;

	void Start () {

		// The listener is added once in Start, and the matching Button or Toggle component must be
		// on the same GameObject.
		switch (uiType)
		{

			case UiType.Button:


				Button button = this.gameObject.GetComponent<Button>();
				button.onClick.AddListener(() =>
				{


					if (!Voice.GetVoice())
					{

						return;
					}
					else
                    {
						Play();
					}
					

				});
				break;
			case UiType.Toggle:

				Toggle toggle = this.gameObject.GetComponent<Toggle>();

				toggle.onValueChanged.AddListener((bool able) =>
				{
					// Only switching a toggle on makes a sound; turning it off stays silent.
					if (!able)
					{
						return;
					}
					if (!Voice.GetVoice())
					{
						return;
					}
					else
					{


						Play();
					}

				});

				break;}

	}
	/// <summary>
	/// 播放声音
	/// </summary>
	void Play()
    {
        // Each ButtonType maps to its own Common sound key.
        switch (MusicType)
        {
			case ButtonType.MainPanel:
				Common.PlaySoundEffect("Common:sound_button1");
				break;
			case ButtonType.Nomal:
				Common.PlaySoundEffect("Common:sound_button2");
				break;
			case ButtonType.Close:
				Common.PlaySoundEffect("Common:sound_button3");
				break;
		}
	}
}
