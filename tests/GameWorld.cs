using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One process runs every test, so each starts from a clean world: no objects, no event handlers,
/// no manager singletons, no SDK subscriptions and an empty save file (or the last one kept, as
/// for a restart).
/// </summary>
public static class GameWorld
{
    public const float Frame = 0.05f;

    public static void Reset(bool keepSave = false)
    {
        PlayerLoop.Reset();
        Clear(typeof(EventMgr), "s_handlers");
        foreach (Type type in typeof(GameMap).Assembly.GetTypes())
        {
            for (Type t = type.BaseType; t != null; t = t.BaseType)
            {
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(BaseSingleton<>))
                {
                    t.GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                }
            }
        }
        foreach (FieldInfo f in typeof(WJUtils).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
        {
            if (typeof(Delegate).IsAssignableFrom(f.FieldType))
            {
                f.SetValue(null, null);
            }
        }
        WJUtils.SetAdsRemoved(false);
        PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "tavern-test.prefs");
        if (!keepSave)
        {
            PlayerPrefs.DeleteAll();
        }
    }

    /// <summary>A fresh new game: the data loaded as the start class loads it, no scene.</summary>
    public static UserDataManager NewData()
    {
        Reset();
        UserDataManager.instance.Start();
        return UserDataManager.instance;
    }

    /// <summary>A new game (or the saved one) started through the scene the host builds.</summary>
    public static void Start(bool keepSave = false)
    {
        Reset(keepSave);
        SceneBuilder.Build();
        Run(Frame);
    }

    public static void Run(float seconds)
    {
        for (int i = Mathf.Max(1, Mathf.RoundToInt(seconds / Frame)); i > 0; i--)
        {
            PlayerLoop.Step(Frame);
        }
    }

    /// <summary>Runs frames until the condition holds; false when it never did within the time.</summary>
    public static bool RunUntil(Func<bool> done, float maxSeconds)
    {
        for (float t = 0; t < maxSeconds; t += Frame)
        {
            if (done())
            {
                return true;
            }
            PlayerLoop.Step(Frame);
        }
        return done();
    }

    public static int BagNum(string id)
    {
        Item item = UserDataManager.instance.MyBag.Find(i => i.Id == id);
        return item == null ? 0 : item.Num;
    }

    /// <summary>The open tip's text, or null when no tip shows.</summary>
    public static string TipText()
    {
        var tips = QFramework.UIMgr.GetPanel<QFramework.UITipsPanel>();
        return tips == null ? null : tips.Content.text;
    }

    private static void Clear(Type type, string field)
    {
        ((System.Collections.IDictionary)type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
    }
}
