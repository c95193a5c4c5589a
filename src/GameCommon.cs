using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;

/// <summary>
/// Small helpers shared by the game: table strings, number and time text, sprites and Spine
/// animations.
/// </summary>
public static class GameCommon
{
    /// <summary>"a,b,c" → ["a", "b", "c"]; null or "" gives an empty list.</summary>
    public static List<string> StringToList_comma(this string str)
    {
        if (string.IsNullOrEmpty(str))
            return new List<string>();
        return new List<string>(str.Split(','));
    }

    /// <summary>Rewrites a number in exponent form as plain digits: "1E+07" → "10000000".</summary>
    public static string ScientificNotationChangeToD(string value)
    {
        return new BigDecimal(value).GetValue();
    }

    /// <summary>Inserts insertStr into str at index (when str is longer than that).</summary>
    public static string InsertFormat(string str, int index, string insertStr)
    {
        if (str == null || str.Length <= index)
            return str;
        return str.Insert(index, insertStr);
    }

    /// <summary>
    /// Seconds as a clock: "hh:mm:ss" when showHours (the shop's day-long refresh), else "mm:ss"
    /// (the promotion's minutes).
    /// </summary>
    public static string TransTimeSecondIntToString(int seconds, bool showHours)
    {
        if (seconds < 0)
            seconds = 0;
        if (showHours)
            return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
        return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
    }

    /// <summary>
    /// Plays animName on the SkeletonAnimation of trs or of its children. An animation already
    /// playing on track 0 under that name is left running rather than restarted.
    /// </summary>
    public static void ShowSkeletonAnimation(this Transform trs, string animName, bool isLoop = true)
    {
        SkeletonAnimation skeleton = trs.GetComponentInChildren<SkeletonAnimation>();
        if (skeleton == null)
            return;
        Spine.TrackEntry current = skeleton.AnimationState.GetCurrent(0);
        if (current != null && current.Animation.Name == animName)
            return;
        skeleton.AnimationState.SetAnimation(0, animName, isLoop);
    }

    /// <summary>Starts animName on a UI Spine (SkeletonGraphic) at the given speed.</summary>
    public static void ShowUGUISpine(RectTransform trs, string animName, bool isLoop, int track, float timeScale)
    {
        SkeletonGraphic skeleton = trs.GetComponentInChildren<SkeletonGraphic>();
        if (skeleton == null)
            return;
        skeleton.AnimationState.SetAnimation(track, animName, isLoop).TimeScale = timeScale;
    }

    /// <summary>Shows the sprite at the Resources path on the object's SpriteRenderer.</summary>
    public static void SetSpriteRender(this GameObject go, string path)
    {
        SpriteRenderer render = go.GetComponent<SpriteRenderer>();
        if (render != null)
            render.sprite = UGUITool.LoadSprite(path);
    }
}
