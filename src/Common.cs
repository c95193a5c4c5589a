/*
 * Static helpers shared across the game: ad calls gated by an ads-removed check, background music
 * and sound effects looked up from SoundTemplate entries, localized strings from StringsTemplate,
 * prefab instantiation that fills '@'-named Text children with those strings, and one-time prompts
 * tracked in PlayerPrefs. PlaySoundEffect records the id it gets back for each key in s_soundIds.
 * The Stop, Pause, Resume and IsPlay overloads that take a key resolve it through that map, so
 * they reach only the latest non-one-shot play of that key. Both sound loading and string lookup
 * read the language from the settings asset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TORVILOR;
using UnityEngine.UI;

public class Common {


    // 相关URL
    public const string URL_LIKE_US = "";
    public const string FACEBOOK_APPID = "";
    public const string FACEBOOK_SHARE = "";

    // 相册文件夹
    public const string SAVETO_ALBUM_FOLDER = "Inn";
    public const string PACKAGE_NAME = "com.solnedor.innml.toutiao";
    public const string DESCRIPTION_NAME = "打尖还是住店";

    // APP ID
    public const string THIS_APP_ID = "";
    public const string THIS_APP_STORE_URL = "market://details?id=" + PACKAGE_NAME;
    public const string THIS_APP_STORE_URL_LONG = "market://details?id=" + PACKAGE_NAME;

    // Email
    public const string EMAIL_FEEDBACK =
            "contact@studio.example|关于" + DESCRIPTION_NAME + "(安卓Vivo版本)的反馈！ V";
    
    public const string EMAIL_SHARE =
            "|" + DESCRIPTION_NAME + "!" +
            "|找到一个很好玩的休闲游戏，赶快下载下来玩玩吧!\n\n "
            + "这是下载地址: " + THIS_APP_STORE_URL + "|";

    // 五星好评
    public const string RATE_TITLE = "";
    public const string RATE_MESSAGE = "If you like this game please rate it to keep free updates coming. Thanks!";
    public const string RATE_URL = THIS_APP_STORE_URL;
    public const bool RATE_NEW_VERSION_RATE_AGAIN = false;

    // More game
    public const string URL_MOREGAME_DEF = "";

    // 广告
    public enum AdsPosition {
        Top = 0,
        Bottom
    }

    /// <summary>
    /// Holds the position from the latest ShowBanner call that was not skipped. It starts as
    /// Bottom, so GetAdsLastPos has a value before any banner is shown.
    /// </summary>
    private static AdsPosition s_lastAdPos = AdsPosition.Bottom;

    public static bool IsAdsRemoved() {
        // Audit packages count as ad-free, which makes every gated ad helper below return early;
        // as written IsAuditPackage returns false, so the answer comes from WJUtils.
        if (IsAuditPackage())
            return true;
        return WJUtils.IsAdsRemoved();
    }



    public static void ShowBanner(AdsPosition adPos) {
        if (IsAdsRemoved()) {
            return;
        }

        // Stored only after the removed-ads check, so a skipped call leaves the previous position
        // in place.
        s_lastAdPos = adPos;

        // Top maps to -1 and Bottom to -2, passed to WJUtils.ShowAds as the alignment argument.
        int align = adPos == AdsPosition.Top ? -1 : -2;

        WJUtils.ShowAds("", '5', -2, align);
    }

    public static AdsPosition GetAdsLastPos() {
        return s_lastAdPos;
    }

    public static Vector2 GetAdsRealSize() {
        // Returns Vector2.zero when ads are removed, without querying WJUtils.
        if (IsAdsRemoved()) {
            return Vector2.zero;
        }
        return WJUtils.GetAdsRealSize('5');
    }

    public static bool IsAdsReallyVisible() {
        // Unlike the helpers around it, this is not gated by IsAdsRemoved and asks WJUtils
        // directly.
        return WJUtils.IsAdsReallyVisible();
    }

    public static void ShowInterstitial() {
        if (IsAdsRemoved()) {
            return;
        }

        // If no interstitial is ready, nothing happens; there is no retry and nothing is queued.
        if (WJUtils.IsInterstitialReady()) {
            WJUtils.CallAction_Void(31, "");
        }
    }


    // ---------------------------------------------------
    // 音乐音效片段

    // ===============================================================
    // background music
    // ===============================================================



    public static void PlayBackground(string key)
    {
        if (!Voice.GetMusic()) return;
        
        // The template Name may list several clip names separated by ':', and one is picked at
        // random. For example, "a:b:c" calls Random.Range(0, 3), which gives an index from 0 to 2
        // because the int overload excludes the maximum.
        string[] parms = SoundTemplate.Tem(key).Name.Split(':');
        WJSound2D.PlayBackgroundMusic(parms[UnityEngine.Random.Range(0, parms.Length)]);
    }

    // ===============================================================
    // sound effect
    // ===============================================================

    private static Dictionary<string, int> s_soundIds = new Dictionary<string, int>();

    /// <summary>
    /// Fallback Resources folder, used when the clip is not in the language folder.
    /// </summary>
    private static string s_default_audio_path = "Audio/";
    /// <summary>
    /// Built on the first effect played and then kept, so a language change after that point does
    /// not change which folder effects load from.
    /// </summary>
    private static string s_localization_audio_path = null;

    /// <summary>
    /// Plays a key with the delay, loop and volume stored in its template. Returns the WJSound2D
    /// id, or -1 when sound is off, the key is unknown or playback fails.
    /// </summary>
    public static int PlaySoundEffect(string soundKey) {
        if (!Voice.GetVoice()) return -1;

        SoundTemplate st;

        if (!SoundTemplate.Dic().TryGetValue(soundKey, out st)) {
            Debug.LogWarning("not found SoundEffect key:" + soundKey);
            return -1;
        }

        return PlaySoundEffect(soundKey, st.Delay, st.IsLoop, st.Volume, false, st);
    }

    /// <summary>
    /// Picks a random resource from the template, applies the mutex rules, loads the clip from the
    /// language folder and then the default folder, and plays it. Returns -1 on any failure and
    /// also for one-shot playback, which yields no id.
    /// </summary>
    public static int PlaySoundEffect(string soundKey, float delay, bool isLoop, float volume, bool bOneShot = false, SoundTemplate st = null) {
        if (!Voice.GetVoice()) return -1;

        int result = -1;

        // Callers that already hold the template pass it in to skip a second dictionary lookup.
        if (st == null) {
            if (!SoundTemplate.Dic().TryGetValue(soundKey, out st)) {
                Debug.LogWarning("not found SoundEffect key:" + soundKey);
                return -1;
            }
        }

        // 随机播放一个
        string[] resourceNames = st.Name.Split(':');
        if (resourceNames.Length == 0) {
            Debug.LogWarning("没有指定的音效资源-播放失败:" + soundKey);
            return -1;
        }

        string resourceName = resourceNames[UnityEngine.Random.Range(0, resourceNames.Length)];
        // An empty Name, or an empty segment such as the middle of "a::b", gives an empty resource
        // name and the play fails.
        if (resourceName == "") {
            Debug.LogWarning("没有指定的音效资源-播放失败:" + soundKey);
            return -1;
        }

        // 是否有互斥的
        if (st.MutexSoundID != "") {
            // If the last recorded id of any listed key is still playing, this effect is not
            // started. Keys that were never played are ignored, because IsPlaySoundEffect returns
            // false for them. These ids are split on ',', not on ':'.
            string[] mutexIds = st.MutexSoundID.Split(',');
            foreach (string id in mutexIds) {
                if (IsPlaySoundEffect(id)) {
                    Debug.Log("播放声音失败[被互斥掉了!]: " + soundKey);
                    return -1;
                }
            }
        }

        // 是否有互斥并且要求停止的
        if (st.MutexAndStopSoundID != "") {
            // These listed effects are stopped and playback goes on. This runs after the blocking
            // check, so a blocked effect stops nothing.
            string[] mutexIds = st.MutexAndStopSoundID.Split(',');
            foreach (string id in mutexIds) {
                StopSoundEffect(id);
            }
        }

        if (s_localization_audio_path == null) {
            s_localization_audio_path = "Audio/" + IScriptableObjectReader<SettingReader, SettingAsset>.ScriptableObject.Language.ToString() + "/";
        }

        // Tries Audio/<language>/name first, then Audio/name.
        AudioClip clip = Resources.Load<AudioClip>(s_localization_audio_path + resourceName);
        if (clip == null) {
            clip = Resources.Load<AudioClip>(s_default_audio_path + resourceName);
        }
        if (clip == null) {
            Debug.LogWarning(string.Format("未找到  Audio Clip :{0} 和 {1}", s_localization_audio_path + resourceName, s_default_audio_path + resourceName));
            return -1;
        }

        // One-shot plays get no id and are not recorded in s_soundIds. The key-based Stop, Pause
        // and Resume cannot reach them, and result stays -1.
        if (bOneShot) {
            WJSound2D.PlayEffectOneShot(clip, volume);
        }
        else {
            result = WJSound2D.PlayEffect(clip, isLoop, volume, delay);
            if (result != -1) {
                // Only the latest id per key is kept. Once it is overwritten, an earlier looping
                // instance of the same key can no longer be reached by key.
                if (s_soundIds.ContainsKey(soundKey)) s_soundIds[soundKey] = result;
                else s_soundIds.Add(soundKey, result);
            }
        }

        return result;
    }

    public static void PlaySoundEffectOneShot(string soundKey) {
        if (!Voice.GetVoice()) return;

        SoundTemplate st;

        if (!SoundTemplate.Dic().TryGetValue(soundKey, out st)) {
            Debug.LogWarning("not found SoundEffect key:" + soundKey);
            return;
        }

        PlaySoundEffect(soundKey, st.Delay, st.IsLoop, st.Volume, true, st);
    }

    public static void StopSoundEffect(string soundKey) {
        // Keys with no recorded id are ignored silently.
        if (s_soundIds.ContainsKey(soundKey)) {
            StopSoundEffect(s_soundIds[soundKey]);
        }
    }

    public static void StopSoundEffect(int soundId) {
        WJSound2D.StopEffect(soundId);
    }

    public static bool IsPlaySoundEffect(string soundKey) {
        bool result = false;
        if (s_soundIds.ContainsKey(soundKey)) {
            result = IsPlaySoundEffect(s_soundIds[soundKey]);
        }
        return result;
    }

    public static bool IsPlaySoundEffect(int soundId) {
        return WJSound2D.IsPlaying(soundId);
    }

    public static void PauseEffect(int soundId) {
        WJSound2D.PauseEffect(soundId);
    }

    public static void PauseEffect(string soundKey) {
        if (s_soundIds.ContainsKey(soundKey)) {
            PauseEffect(s_soundIds[soundKey]);
        }
    }

    public static void ResumeEffect(int soundId) {
        WJSound2D.ResumeEffect(soundId);
    }

    public static void ResumeEffect(string soundKey) {
        if (s_soundIds.ContainsKey(soundKey)) {
            ResumeEffect(s_soundIds[soundKey]);
        }
    }

    // END 音乐音效内容
    // ---------------------------------------------------

    // 审核包
    public static bool IsAuditPackage() {
        return false;
    }

    // 没有付费
    public static bool IsIapDisabled() {
        return false;
    }

    // 国内版
    public static bool IsDomesticAdPackage()
    {
        return false;
    }
    
    // 数据
    public static string GetString(string key) {
        // Looks up the text for a key and picks the column that matches the lowercased settings
        // language. Unlisted languages and empty translations both fall back to English, and an
        // unknown key returns an empty string.
        var data = StringsTemplate.Tem(key);
        if (data == null)
            return "";
        // Compared in lowercase, so an enum name like ChineseTraditional matches
        // "chinesetraditional".
        string lang = IScriptableObjectReader<SettingReader, SettingAsset>.ScriptableObject.Language.ToString().ToLower();
        string s = "";
        switch (lang) {
            case "chinese":
                s = data.text_zh; break;
            case "french":
                s = data.text_fr; break;
            case "german":
                s = data.text_de; break;
            case "japanese":
                s = data.text_jp; break;
            case "korean":
                s = data.text_kr; break;
            case "russian":
                s = data.text_ru; break;
            case "spanish":
                s = data.text_es; break;
            case "portuguese":
                s = data.text_pt; break;
            case "arabic":
                s = data.text_ar; break;
            case "chinesetraditional":
                s = data.text_cht; break;
            default:
                s = data.text_en; break;
        }

        // For example, when the language is French and text_fr is empty, text_en is returned.
        if (s == "")
            s = data.text_en;

        return s;
    }

    /// <summary>
    /// Loads a prefab from Resources, instantiates it under parent and localizes its texts. Returns
    /// null if the path does not load. parent must be non-null, because its transform is read.
    /// </summary>
    public static GameObject InstantiateDump(string prefabFullpath, GameObject parent) {
        GameObject result;
        UnityEngine.Object org = Resources.Load(prefabFullpath);
        if (org == null)
            return null;

        result = UnityEngine.Object.Instantiate(org, parent.transform) as GameObject;

        // 添加多语言功能
        var allChilds = result.GetComponentsInChildren<Text>(true);
        foreach (var textObj in allChilds) {
            if (textObj.name.StartsWith("@")) {
                textObj.text = Common.GetString(textObj.name);
            }
        }

        return result;
    }

    // 使用APP五星好评-开始
    public static bool ShowFirstTimeRate() {
        // A PlayerPrefs flag makes the prompt run only until PlayerPrefs are cleared. Save is
        // called right away, so the flag is written at once. Returns true only when the prompt was
        // shown.
        if (PlayerPrefs.GetInt("first_rate_show", 0) == 0) {
            WJUtils.FirstTimeRating(RATE_TITLE, RATE_MESSAGE, RATE_URL);
            PlayerPrefs.SetInt("first_rate_show", 1);
            PlayerPrefs.Save();
            return true;
        }
        return false;
    }

    // 注册推送通知
    public static bool RegisterNotification() {
        // Same one-time flag pattern as the rating prompt, under its own key.
        if (PlayerPrefs.GetInt("register_notification", 0) == 0) {
            WJUtils.RegisterNotification();
            PlayerPrefs.SetInt("register_notification", 1);
            PlayerPrefs.Save();
            return true;
        }
        return false;
    }
}
