using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the Unity player's part: builds the scene, runs frames at a fixed delta and turns the
/// lines of standard input into time, taps, drags and printouts.
/// </summary>
public static class Program
{
    private const float FrameTime = 0.05f;

    public static void Main()
    {
        Console.OutputEncoding = Encoding.UTF8;
        PlayerPrefs.FilePath = Path.Combine(Directory.GetCurrentDirectory(), "save.prefs");
        SceneBuilder.Build();
        PlayerLoop.Step(FrameTime);

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var args = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (args.Length == 0)
            {
                continue;
            }
            switch (args[0])
            {
                case "wait":
                    Play(float.Parse(args[1], CultureInfo.InvariantCulture));
                    break;
                case "tap":
                    var name = line.Trim().Substring(3).Trim();
                    int space = name.LastIndexOf(' ');
                    if (space < 0 || !int.TryParse(name.Substring(space + 1), out int nth))
                    {
                        nth = 1;
                    }
                    else
                    {
                        name = name.Substring(0, space);
                    }
                    try
                    {
                        Console.WriteLine(Tap(name, nth) ? "tapped " + name : "no active button, toggle or collider named " + name);
                    }
                    catch (Exception e)
                    {
                        // As Unity's event system does, a listener's exception is logged and play goes on.
                        Debug.LogException(e);
                    }
                    PlayerLoop.Step(FrameTime);
                    break;
                case "drag":
                    Drag(Num(args[1]), Num(args[2]), Num(args[3]), Num(args[4]));
                    break;
                case "show":
                    Show();
                    break;
                case "quit":
                    Quit();
                    return;
                default:
                    Console.WriteLine("unknown command: " + line);
                    break;
            }
        }
        Quit();
    }

    private static float Num(string s)
    {
        return float.Parse(s, CultureInfo.InvariantCulture);
    }

    private static void Quit()
    {
        PlayerLoop.ApplicationQuit();
        Console.WriteLine("quit");
    }

    private static void Play(float seconds)
    {
        for (int i = Mathf.RoundToInt(seconds / FrameTime); i > 0; i--)
        {
            PlayerLoop.Step(FrameTime);
        }
    }

    /// <summary>
    /// One finger pressed at the start point, moved in a few steps, lifted at the end point; with
    /// no steps, pressed and lifted.
    /// </summary>
    public static void Drag(float x1, float y1, float x2, float y2, int steps = 5)
    {
        var from = new Vector2(x1, y1);
        var last = from;
        for (int i = 0; i <= steps + 1; i++)
        {
            var pos = Vector2.Lerp(from, new Vector2(x2, y2), i >= steps ? 1f : (float)i / steps);
            var phase = i == 0 ? TouchPhase.Began : i <= steps ? TouchPhase.Moved : TouchPhase.Ended;
            Input.SetMousePosition(new Vector3(pos.x, pos.y, 0));
            Input.SetMouseButton(0, phase != TouchPhase.Ended);
            Input.SetTouches(new Touch { fingerId = 0, position = pos, deltaPosition = pos - last, phase = phase });
            PlayerLoop.Step(FrameTime);
            last = pos;
        }
        Input.SetTouches();
        PlayerLoop.Step(FrameTime);
    }

    /// <summary>
    /// Clicks the nth (from 1) active button or toggle of that name: the open panels, topmost
    /// first, then the world; else touches the scene object of that name that has a collider at
    /// its screen point.
    /// </summary>
    public static bool Tap(string name, int nth)
    {
        foreach (var root in SearchOrder())
        {
            foreach (var button in root.GetComponentsInChildren<Button>(true))
            {
                if (button.name == name && IsActive(button.transform) && --nth == 0)
                {
                    button.onClick.Invoke();
                    return true;
                }
            }
            foreach (var toggle in root.GetComponentsInChildren<Toggle>(true))
            {
                if (toggle.name == name && IsActive(toggle.transform) && --nth == 0)
                {
                    toggle.isOn = !toggle.isOn || toggle.group != null;
                    return true;
                }
            }
        }
        foreach (var root in SceneBuilder.Roots)
        {
            foreach (var box in root.GetComponentsInChildren<BoxCollider>())
            {
                if (box.name == name && --nth == 0)
                {
                    var point = Camera.main.WorldToScreenPoint(box.transform.position);
                    Drag(point.x, point.y, point.x, point.y, 0);
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Open panels from the top UI level down and the latest first, then the scene's roots.
    /// </summary>
    private static List<Transform> SearchOrder()
    {
        var order = Panels();
        order.Reverse();
        foreach (var root in SceneBuilder.Roots)
        {
            order.Add(root.transform);
        }
        return order;
    }

    private static List<Transform> Panels()
    {
        var panels = new List<Transform>();
        var uiRoot = GameObject.Find("UIRoot");
        if (uiRoot == null)
        {
            return panels;
        }
        for (int i = 0; i < uiRoot.transform.childCount; i++)
        {
            var level = uiRoot.transform.GetChild(i);
            for (int j = 0; j < level.childCount; j++)
            {
                if (level.GetChild(j).gameObject.activeSelf)
                {
                    panels.Add(level.GetChild(j));
                }
            }
        }
        return panels;
    }

    private static void Show()
    {
        foreach (var panel in Panels())
        {
            var texts = new List<string>();
            foreach (var text in panel.GetComponentsInChildren<Text>(true))
            {
                AddText(texts, text.transform, text.text);
            }
            foreach (var text in panel.GetComponentsInChildren<TMPro.TextMeshPro>(true))
            {
                AddText(texts, text.transform, text.text);
            }
            Console.WriteLine(panel.name + (texts.Count > 0 ? ": " + string.Join(" | ", texts) : ""));
        }
    }

    private static void AddText(List<string> texts, Transform trs, string text)
    {
        if (!string.IsNullOrEmpty(text) && IsActive(trs))
        {
            texts.Add(trs.name + "=" + text.Replace("\n", " "));
        }
    }

    private static bool IsActive(Transform trs)
    {
        for (; trs != null; trs = trs.parent)
        {
            if (!trs.gameObject.activeSelf)
            {
                return false;
            }
        }
        return true;
    }
}
