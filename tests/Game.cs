using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the game through the example's host, as a new start of the app would.
public static class Game
{
    public const string Garage = "tap Loading.TapToPlayButnClick\nwait 0.04\n";
    public const string Desert = "tap SelectScene.desertSelect\nwait 1.3\n";
    public const string Crash = "speed 350\nhit Traffic\nwait 1.5\n";

    public static StringWriter Output;

    // setup runs once "Loading" is built, before the commands.
    public static Host Play(string commands, Action setup = null)
    {
        // The scripts keep their state in statics: give each test those of a fresh start.
        foreach (Type type in typeof(Loading).Assembly.GetTypes().Where(t => t.Namespace == null && !t.Name.Contains('<')))
        {
            // Constants cannot be set. Readonly statics are left for the type initializer that
            // runs below.
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            // The initializer runs after zeroing, so fields with initializers get their start
            // values back.
            type.TypeInitializer?.Invoke(null, null);
        }
        Output = new StringWriter();
        var host = new Host(Output, TextWriter.Null);
        setup?.Invoke();
        host.Run(commands);
        return host;
    }

    /// <summary>
    /// Inactive objects count as absent, so Shows is false for anything hidden.
    /// </summary>
    public static GameObject Object(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    public static bool Shows(string name) => Object(name) != null;
    public static string TextOf(string name) => Object(name)?.GetComponent<Text>().text;
    public static int NumberOf(string name) => int.Parse(TextOf(name));
    public static bool Plays(string name) => Object(name).GetComponent<AudioSource>().enabled;
    /// <summary>
    /// This counts every occurrence of the text in the output since this Play began.
    /// </summary>
    public static int Count(string text) => Output.ToString().Split(text).Length - 1;
}
