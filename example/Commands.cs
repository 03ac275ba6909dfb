/*
 * Carries out one host command per text line: the first word picks the action and the rest splits
 * once more into at most two arguments, a path and a value. A path such as "MATARA.Matara" is
 * resolved by Member to a component on the active object of that name, then read, written or
 * invoked through reflection, with text converted in the invariant culture. Only step runs frames,
 * and keys given to hold are first seen at the next one. Any exception inside a command becomes
 * one "error:" line, so one bad line never ends the input loop in Program.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Common;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The host's commands, one a line: frames, UI clicks, the Inspector, keys, touches, the clipboard,
/// the phone's focus and a look at the screen.
/// </summary>
public static class Commands
{
    public static void Run(string line)
    {
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        // A blank or all-space line does nothing.
        if (words.Length == 0) return;
        string rest = words.Length > 1 ? words[1] : "";
        // The value keeps its inner spaces, so "set A.b x y" gives A.b the text "x y".
        string[] args = rest.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words[0])
            {
                case "step":
                    // "step 3" runs three frames and "step 0" runs none; a missing count throws
                    // and is reported below.
                    for (int i = int.Parse(args[0]); i > 0; i--) Frame.Step();
                    break;
                case "click":
                    Click(args[0], args.Length > 1 ? args[1] : null);
                    break;
                case "set":
                    (Component owner, string name) = Member(args[0]);
                    FieldInfo field = owner.GetType().GetField(name);
                    // Only a single public field is taken, not a dotted chain as in get; "set
                    // MATARA.Matara 9" turns "9" into the field's type before storing it.
                    field.SetValue(owner, Convert.ChangeType(args[1], field.FieldType, CultureInfo.InvariantCulture));
                    break;
                case "get":
                    (Component from, string names) = Member(args[0]);
                    object value = from;
                    // Walks the chain one member at a time: "get TAFRIT.SHAAR_L.name" reads the
                    // SHAAR_L field, then the name property of that object.
                    foreach (string member in names.Split('.')) value = Read(value, member);
                    Console.WriteLine(args[0] + " = " + Show(value));
                    break;
                case "hold":
                    // The key name is matched as text, so it must match a KeyCode name, such as
                    // UpArrow, exactly.
                    Input.Hold(args[0], int.Parse(args[1]));
                    break;
                case "down":
                    Button(args[0]).OnPointerDown(new PointerEventData());
                    break;
                case "up":
                    Button(args[0]).OnPointerUp(new PointerEventData());
                    break;
                case "clipboard":
                    // The whole rest of the line, spaces included, becomes the clipboard.
                    GUIUtility.systemCopyBuffer = rest;
                    break;
                case "app":
                    AppStateEventNotifier.Notify(rest switch
                    {
                        "foreground" => AppState.Foreground,
                        "background" => AppState.Background,
                        _ => throw new ArgumentException("app takes background or foreground"),
                    });
                    break;
                case "show":
                    PrintScreen();
                    break;
                default:
                    Console.WriteLine("error: unknown command " + words[0]);
                    break;
            }
        }
        catch (Exception e)
        {
            // Reflection wraps exceptions thrown inside invoked methods and getters, so the inner
            // one is printed to show the game's own message.
            Exception cause = e is TargetInvocationException ? e.InnerException : e;
            Console.WriteLine("error: " + line.Trim() + ": " + cause.Message);
        }
    }

    /// <summary>
    /// A UI button: calls the method on the component of the object that has it, with the
    /// argument turned into its parameter's type.
    /// </summary>
    static void Click(string path, string argument)
    {
        (Component owner, string name) = Member(path);
        MethodInfo method = owner.GetType().GetMethod(name);
        // Every parameter gets the same argument converted to its own type; a method with no
        // parameters ignores the argument.
        object[] values = method.GetParameters().Select(p => Convert.ChangeType(argument, p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        method.Invoke(owner, values);
    }

    static (Component, string) Member(string path)
    {
        // With no dot, IndexOf gives -1 and Substring throws, which Run reports as an error.
        int dot = path.IndexOf('.');
        string objectName = path.Substring(0, dot);
        string name = path.Substring(dot + 1);
        string first = name.Split('.')[0];
        GameObject gameObject = GameObject.Find(objectName) ?? throw new ArgumentException("no active object " + objectName);
        // Components are tried in the order they were added. Every component has public members
        // such as name and transform, so a path naming one of them always resolves to the first
        // component.
        Component owner = gameObject.GetComponents().FirstOrDefault(c => c.GetType().GetMethod(first) != null || c.GetType().GetField(first) != null || c.GetType().GetProperty(first) != null);
        return (owner ?? throw new ArgumentException(objectName + " has no " + first), name);
    }

    /// <summary>
    /// A field or property of the value; Show prints it.
    /// </summary>
    static object Read(object value, string name)
    {
        // A null part way along a get chain stops it with this message.
        Type type = value?.GetType() ?? throw new ArgumentException("no value has " + name);
        FieldInfo field = type.GetField(name);
        // A field wins over a property of the same name.
        if (field != null) return field.GetValue(value);
        PropertyInfo property = type.GetProperty(name) ?? throw new ArgumentException(type.Name + " has no " + name);
        return property.GetValue(value);
    }

    static ClickMe Button(string x)
    {
        // Buttons are matched by their X value, not by object name, among active objects in
        // creation order.
        return Frame.Objects.Where(o => o.active).Select(o => o.GetComponent<ClickMe>()).FirstOrDefault(c => c != null && c.X == x)
            ?? throw new ArgumentException("no button " + x);
    }

    static string Show(object value)
    {
        // Escaping newlines keeps each value on one output line.
        if (value is TextMeshPro label) return label.text.Replace("\n", "\\n");
        if (value is GameObject gameObject) return gameObject.name + (gameObject.active ? " active" : " inactive");
        // A label is checked first, so labels print their text; other Unity objects print their
        // names.
        if (value is UnityEngine.Object unityObject) return unityObject.name;
        return Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    static void PrintScreen()
    {
        foreach (TextMeshPro label in Frame.Objects.Where(o => o.active).SelectMany(o => o.GetComponents()).OfType<TextMeshPro>())
        {
            Console.WriteLine(label.name + ": " + Show(label));
        }
        Camera camera = UnityEngine.Object.FindObjectOfType<Camera>();
        Console.WriteLine("camera: " + camera.transform.position + " size " + camera.orthographicSize.ToString(CultureInfo.InvariantCulture));
        // An inactive one of these gives null from Find, so the command stops with an error after
        // the lines already printed.
        foreach (string name in new[] { "Ball", "Player_L", "Player_L2", "Player_R", "Player_R2" })
        {
            Console.WriteLine(name + ": " + GameObject.Find(name).transform.position);
        }
    }
}
