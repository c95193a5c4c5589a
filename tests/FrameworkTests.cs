/*
 * Checks UI timing that runs on the frame clock. It covers a tip that rises and then closes, and a
 * loading panel that closes itself after 45 seconds or at a tap and then may open the first guide.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using QFramework;
using UnityEngine;
using Xunit;

/// <summary>The game's jobs that rest on the panel manager, Timer and AnimSystem.</summary>
public class FrameworkTests
{
    [Fact]
    public void TipShowsItsTextAndClosesWhenItsRiseEnds()
    {
        GameWorld.NewData();
        UITipsPanel tip = UIMgr.OpenPanel<UITipsPanel>(new UITipsPanelData { contentString = "hello" });
        Assert.Equal("hello", tip.Content.text);

        // At 1.2 s the tip is still open, part-way up with y between 20 and 39; by 1.7 s it has
        // closed.
        GameWorld.Run(1.2f);
        Assert.NotNull(UIMgr.GetPanel<UITipsPanel>());
        Assert.InRange(tip.Tips.transform.localPosition.y, 20f, 39f);

        GameWorld.Run(0.5f);
        Assert.Null(UIMgr.GetPanel<UITipsPanel>());
    }

    [Fact]
    public void LoadingClosesAfter45SecondsAndStartsTheFirstGuide()
    {
        GameWorld.Start();
        // At 44 s loading still shows and no guide has opened; by 45.5 s loading has closed and
        // guide 1 is open.
        GameWorld.Run(44f);
        Assert.NotNull(UIMgr.GetPanel<UILoadingPanel>());
        Assert.Null(UIMgr.GetPanel<UIGameGuidePanel>());

        GameWorld.Run(1.5f);
        Assert.Null(UIMgr.GetPanel<UILoadingPanel>());
        Assert.Equal(1, UIMgr.GetPanel<UIGameGuidePanel>().mData.guideKey);
    }

    [Fact]
    public void LoadingTapClosesItOnceAndStartsNoGuideWhileGuidingIsOff()
    {
        GameWorld.Start();
        UserDataManager.instance.IsOpenGuide = false;
        UIMgr.GetPanel<UILoadingPanel>().BtnClose.onClick.Invoke();
        GameWorld.Run(0.5f);
        Assert.Null(UIMgr.GetPanel<UILoadingPanel>());
        Assert.Null(UIMgr.GetPanel<UIGameGuidePanel>());

        // The tap cancelled the 45 s close: its late run would start the guide now that it is on.
        UserDataManager.instance.IsOpenGuide = true;
        GameWorld.Run(46f);
        // A missing guide panel counts as key 0.
        Assert.NotEqual(1, UIMgr.GetPanel<UIGameGuidePanel>()?.mData.guideKey ?? 0);
    }
}
