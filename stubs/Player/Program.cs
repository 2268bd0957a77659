// Stand-in for the Unity player (Unity is not here): it makes the start scene's objects, the UI root
// and the GameStarter with its component, runs frames, and between frames takes typed commands:
//   click <path>          a click on the object at the path ("UICanvas/Layer1/...")
//   type <path> <text>    the text typed into the input field at the path
//   key <KeyCode>         a key pressed for one frame (e.g. key Escape)
//   native <message>      a message of the native side, "method,param", to GameStarter.OnMsgFromNative
//   screen                the active UI objects with their texts: what a player would see
//   wait <seconds>        game time passes, as real time does (a frame each 1/30 s)
//   quit                  the end (as does the end of the input, or the game quitting)
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    const float FrameTime = 1f / 30f;

    // The start scene's objects: the UI root and the GameStarter with its component (the tests make them too).
    public static void CreateStartScene()
    {
        var uiRoot = new GameObject(TordeZo.FrameworkConst.UIRootName);
        uiRoot.AddComponent<Canvas>();
        uiRoot.AddComponent<GraphicRaycaster>();
        uiRoot.AddComponent<VelbeRex.CYTERIA.UICanvasScaler>();
        new GameObject("GameStarter").AddComponent<VelbeRex.CYTERIA.GameStarter>();
    }

    static int Main()
    {
        CreateStartScene();

        var commands = new BlockingCollection<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                commands.Add(line);
            }
            commands.CompleteAdding();
        }) { IsBackground = true }.Start();

        while (!FrameLoop.QuitRequested)
        {
            FrameLoop.RunFrame(FrameTime);
            string line;
            while (commands.TryTake(out line))
            {
                if (!Run(line.Trim()))
                {
                    return 0;
                }
            }
            if (commands.IsCompleted)
            {
                return 0;
            }
            Thread.Sleep((int)(FrameTime * 1000));
        }
        return 0;
    }

    static bool Run(string line)
    {
        string[] words = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        string command = words.Length > 0 ? words[0] : string.Empty;
        string arg = words.Length > 1 ? line.Substring(line.IndexOf(' ') + 1).Trim() : string.Empty;
        GameObject target = words.Length > 1 ? Find(words[1]) : null;
        switch (command)
        {
            case "":
                break;
            case "click":
                if (target == null || !EventSystem.Click(target)) Console.WriteLine("nothing to click at " + arg);
                break;
            case "type":
                InputField field = target != null ? target.GetComponent<InputField>() : null;
                if (field == null)
                {
                    Console.WriteLine("no input field at " + (words.Length > 1 ? words[1] : string.Empty));
                    break;
                }
                field.text = words.Length > 2 ? words[2] : string.Empty;
                field.onEndEdit.Invoke(field.text);
                break;
            case "key":
                KeyCode key;
                if (Enum.TryParse(arg, true, out key)) Input.PressKey(key);
                else Console.WriteLine("no key " + arg);
                break;
            case "native":
                GameObject.Find("GameStarter").SendMessage("OnMsgFromNative", arg);
                break;
            case "screen":
                Print(GameObject.Find(TordeZo.FrameworkConst.UIRootName).transform, string.Empty);
                break;
            case "wait":
                float seconds;
                float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds);
                for (float t = 0; t < seconds && !FrameLoop.QuitRequested; t += FrameTime)
                {
                    FrameLoop.RunFrame(FrameTime);
                    Thread.Sleep((int)(FrameTime * 1000));
                }
                break;
            case "quit":
                return false;
            default:
                Console.WriteLine("commands: click <path>, type <path> <text>, key <KeyCode>, native <message>, screen, wait <seconds>, quit");
                break;
        }
        return true;
    }

    // The object at a path as `screen` prints it: a name may hold "/" (a pooled view is named after
    // its asset path, e.g. "UICanvas/Layer1/ui/login/loginentrancepanel/BtnGuest").
    public static GameObject Find(string path)
    {
        GameObject root = GameObject.Find(path.Split('/')[0]);
        Transform t = root != null ? Find(root.transform, path.Substring(root.name.Length).TrimStart('/')) : null;
        return t != null ? t.gameObject : null;
    }

    static Transform Find(Transform t, string rest)
    {
        for (int i = 0; rest.Length > 0 && t != null && i < t.childCount; i++)
        {
            string name = t.GetChild(i).name;
            if (rest == name || rest.StartsWith(name + "/", StringComparison.Ordinal))
            {
                Transform found = Find(t.GetChild(i), rest.Substring(name.Length).TrimStart('/'));
                if (found != null) return found;
            }
        }
        return rest.Length == 0 ? t : null;
    }

    // One line an active object: its path, its UI components and its text.
    static void Print(Transform t, string parent)
    {
        string path = parent.Length == 0 ? t.name : parent + "/" + t.name;
        var line = new StringBuilder(path);
        foreach (Component c in t.GetComponents<Component>())
        {
            if (c is Selectable || c is Graphic) line.Append(" [").Append(c.GetType().Name).Append(']');
            if (c is Text) line.Append(" \"").Append(((Text)c).text).Append('"');
        }
        Console.WriteLine(line);
        for (int i = 0; i < t.childCount; i++)
        {
            if (t.GetChild(i).gameObject.activeSelf) Print(t.GetChild(i), path);
        }
    }
}
