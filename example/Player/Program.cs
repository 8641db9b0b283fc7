/*
 * Drives the client from a console: it creates the GameBehaviour object, runs one frame, then
 * reads commands line by line and runs one more frame after each. Commands reach the UI only
 * through active objects found by their hierarchy path. Click, press and release send messages to
 * them, type sets the text of an IXUIInput, and show prints every active object under each scene
 * root with a short description of its widget. Wait runs frames at the fixed step FrameSeconds, so
 * game time only moves when frames are run here. The loop ends when standard input ends.
 */
using System;
using System.Globalization;
using Client.GameMain;
using Client.UI.UICommon;
using UILib.Export;
using UnityEngine;

/// <summary>
/// The host's part: makes the client's GameBehaviour object, then runs a frame after each typed
/// command. Commands: click PATH, press PATH, release PATH, type PATH [TEXT], wait SECONDS, show.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // The component's Awake sets GameBehaviour.Instance, which other parts use to start
        // coroutines, so this has to come before any frame runs.
        new GameObject("GameBehaviour").AddComponent<GameBehaviour>();
        // A first frame runs before any command is read, so the first command acts on the screen
        // that frame brings up.
        PlayerLoop.RunFrame(FrameSeconds);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Only the first space splits: "type Root/Field hello world" gives the command "type"
            // and the argument "Root/Field hello world". An empty line gives the command "", which
            // does nothing but still runs a frame.
            string[] words = line.Trim().Split(' ', 2);
            string argument = words.Length > 1 ? words[1] : string.Empty;
            switch (words[0])
            {
                case "click":
                    Send(argument, "OnClick", null);
                    break;
                case "press":
                    Send(argument, "OnPress", true);
                    break;
                case "release":
                    Send(argument, "OnPress", false);
                    break;
                case "type":
                    Type(argument);
                    break;
                case "wait":
                    // The limit is parsed in the invariant culture, so SECONDS takes a dot as its
                    // decimal mark. "wait 1" runs about 30 frames, plus the one frame every
                    // command gets at the end of the loop.
                    for (float waited = 0f; waited < float.Parse(argument, CultureInfo.InvariantCulture); waited += FrameSeconds)
                        PlayerLoop.RunFrame(FrameSeconds);
                    break;
                case "show":
                    foreach (GameObject root in PlayerLoop.GetRootObjects())
                    {
                        // DlgBase loads each dialog as a scene root named after its fileName, with
                        // its behaviour on that root, so such roots are marked as dialogs before
                        // their trees are printed.
                        if (root.activeSelf && root.GetComponent<DlgBehaviourBase>() != null)
                            Console.WriteLine(root.name + " dialog");
                        Show(root.transform, root.name);
                    }
                    break;
                case "":
                    break;
                default:
                    Console.WriteLine("unknown command: " + words[0]);
                    break;
            }
            // Each command, known or not, is followed by one frame, so its effects show in the
            // next command's view.
            PlayerLoop.RunFrame(FrameSeconds);
        }
    }

    private static void Send(string path, string message, object value)
    {
        // GameObject.Find matches only active objects and reads a path with slashes down the
        // hierarchy, in the same form that Show prints.
        GameObject target = GameObject.Find(path);
        if (target == null)
            Console.WriteLine("no active object at " + path);
        else
            target.SendMessage(message, value);
    }

    /// <summary>
    /// Types TEXT into the input at PATH; the path ends at the first space that is followed by
    /// no active object's path. With no TEXT after the path, the input is emptied.
    /// </summary>
    private static void Type(string argument)
    {
        // Each space is tried in turn as the end of the path, shortest first, then the whole
        // argument with space at -1. For example, "Root/Name Box hi" tries "Root/Name", then
        // "Root/Name Box", which, if it holds an input, gets the text "hi".
        for (int space = argument.IndexOf(' '); ; space = argument.IndexOf(' ', space + 1))
        {
            GameObject target = GameObject.Find(space < 0 ? argument : argument.Substring(0, space));
            if (target != null && target.GetComponent<IXUIInput>() != null)
            {
                target.GetComponent<IXUIInput>().SetText(space < 0 ? string.Empty : argument.Substring(space + 1));
                return;
            }
            // Once the whole argument has been tried as a path, there is nothing left to try.
            if (space < 0)
                break;
        }
        Console.WriteLine("no active input in " + argument);
    }

    private static void Show(Transform transform, string path)
    {
        // An inactive object is skipped together with all its children, so only objects that
        // GameObject.Find can reach are printed.
        if (!transform.gameObject.activeSelf)
            return;
        IXUIObject widget = transform.GetComponent<IXUIObject>();
        if (widget != null)
            Console.WriteLine(path + Describe(widget));
        else if (transform.GetComponent<Rigidbody>() != null)
            Console.WriteLine(path + " model, y angle " + transform.localEulerAngles.y.ToString("0.0", CultureInfo.InvariantCulture));
        // Child paths join names with slashes, so a printed path can be given back to click,
        // press, release or type.
        for (int i = 0; i < transform.childCount; ++i)
            Show(transform.GetChild(i), path + "/" + transform.GetChild(i).gameObject.name);
    }

    private static string Describe(IXUIObject widget)
    {
        // The first check that matches decides the text, so this order sets how a widget that fits
        // more than one type is shown. Other widgets print only their path.
        if (widget is IXUIInput)
            return " input \"" + ((IXUIInput)widget).GetText() + "\"";
        if (widget is IXUILabel)
            return " \"" + ((IXUILabel)widget).GetText() + "\"";
        if (widget is XUISprite)
            return " sprite " + ((XUISprite)widget).spriteName;
        if (widget is IXUICheckBox)
            return " checked " + ((IXUICheckBox)widget).bChecked;
        if (widget is IXUIProgress)
            return " value " + ((IXUIProgress)widget).value.ToString("0.00", CultureInfo.InvariantCulture);
        if (widget is IXUIScrollBar)
            return " value " + ((IXUIScrollBar)widget).value.ToString("0.00", CultureInfo.InvariantCulture);
        return string.Empty;
    }

    /// <summary>
    /// One frame is a thirtieth of a second; wait and every RunFrame call use this step.
    /// </summary>
    private const float FrameSeconds = 1f / 30f;
}
