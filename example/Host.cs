/*
 * Turns text commands into input for the engine. The constructor points the engine's output and
 * log at the given writers, clears the statics a previous run could have left, registers the
 * scenes and loads "Loading". Do splits each line on spaces: wait runs frames, tap and hit call
 * into scripts at once, tilt, speed, click and ads set values that later frames read, and show
 * prints the state. A command whose argument does not parse falls to the unknown-command message.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

// Does Unity's part for the game's scripts: builds the scene "Loading", then runs frames and
// passes on the player's taps, tilts and contacts, one command a line.
public class Host
{
    readonly TextWriter output;

    public Host(TextWriter output, TextWriter log)
    {
        this.output = output;
        Engine.Out = output;
        Engine.Log = log;
        // Engine state is static, so Reset must run before anything is built; otherwise objects
        // and timers left by an earlier Host would keep running here.
        Engine.Reset();
        PlayerPrefs.saved.Clear();
        AdNetworks.ready = false;
        AdNetworks.result = ShowResult.Finished;
        Input.acceleration = Vector3.zero;
        RCCUIDashboardDisplay.speed_bike = 0;
        // Register must come before Load, which picks the scene by name with First and throws when
        // none matches.
        Scenes.Register();
        Engine.Load("Loading");
    }

    public void Run(string commands)
    {
        foreach (string line in commands.Split('\n'))
            Do(line);
    }

    public void Do(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        string arg = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "wait" when Number(arg) is float seconds:
                // The count is seconds over FrameTime, rounded, in real frames rather than scaled
                // game time: wait 1 runs 50 frames even while timeScale is 0, and wait 0.01 gives
                // 0.5, which rounds to even, 0.
                for (int i = 0; i < Math.Round(seconds / Engine.FrameTime); i++)
                    Engine.Frame();
                break;
            case "tap":
                Tap(arg);
                break;
            case "hit":
                GameObject a = Find(arg);
                // Without a second name the other side is the first active object tagged Player,
                // or else one named Player.
                GameObject b = words.Length > 2 ? Find(words[2]) : GameObject.FindGameObjectWithTag("Player") ?? Find("Player");
                if (a != null && b != null)
                    Engine.Contact(a, b);
                break;
            case "tilt" when Number(arg) is float x:
                Input.acceleration = new Vector3(x, 0, 0);
                break;
            case "speed" when Number(arg) is float speed:
                RCCUIDashboardDisplay.speed_bike = speed;
                break;
            // The click holds for one Frame: that frame's OnGUI tests it against button
            // rectangles, and Frame then clears it.
            case "click" when Number(arg) is float x && words.Length > 2 && Number(words[2]) is float y:
                Engine.click = new Vector3(x, y, 0);
                break;
            case "ads" when arg == "on" || arg == "off":
                AdNetworks.ready = arg == "on";
                break;
            case "show":
                Show();
                break;
            default:
                output.WriteLine("unknown command: " + line.Trim());
                break;
        }
    }

    static float? Number(string text) =>
        float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : null;

    GameObject Find(string name)
    {
        GameObject found = Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        if (found == null)
            output.WriteLine("no active object named " + name);
        return found;
    }

    // A UI button: the public method on the first active component of that type.
    void Tap(string target)
    {
        string[] parts = target.Split('.');
        Type type = typeof(Loading).Assembly.GetTypes().FirstOrDefault(t => t.Name == parts[0] && typeof(Component).IsAssignableFrom(t));
        // Only a target with exactly one dot, Type.Method, naming a public instance method, gets a
        // method.
        MethodInfo method = parts.Length == 2 ? type?.GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance) : null;
        Component component = Engine.objects.Where(o => o.activeInHierarchy)
            .Select(o => type == null ? null : o.GetComponent(type)).FirstOrDefault(c => c != null);
        if (method == null || component == null)
        {
            output.WriteLine("nothing to tap: " + target);
            return;
        }
        try
        {
            // Each parameter gets its declared default, or null, which Invoke turns into zero for
            // a value type.
            method.Invoke(component, method.GetParameters().Select(p => p.HasDefaultValue ? p.DefaultValue : null).ToArray());
        }
        catch (TargetInvocationException e)
        {
            // A script's exception goes to the log, so later commands still run.
            Engine.Log.WriteLine(e.InnerException);
        }
    }

    void Show()
    {
        output.WriteLine($"scene {Application.loadedLevelName}, timeScale {Time.timeScale}");
        var active = Engine.objects.Where(o => o.activeInHierarchy).ToList();
        output.WriteLine("active: " + string.Join(" ", active.Select(o => o.name)));
        foreach (Text text in active.Select(o => o.GetComponent<Text>()).Where(t => t != null))
            output.WriteLine($"text {text.gameObject.name}: {text.text}");
        output.WriteLine("prefs: " + string.Join(" ", PlayerPrefs.saved.Select(p => p.Key + "=" + Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
    }
}
