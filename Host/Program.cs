// The example host: it plays Unity's part for the game's scripts, and no more. Each line read from
// standard input names a class, then fields to set (name=value) and methods to send (Method or
// Method:argument); the first line that names a class creates its one component, runs Awake and Start,
// and every line ends by printing the component's public fields and properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using PlayFab;
using PlayFab.AuthenticationModels;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// NonPublic is included because Unity's SendMessage reaches private methods too, so a private
    /// Awake, Start or message method must still be found here.
    /// </summary>
    const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// One component per class name for the whole run. The first line that names a class creates
    /// it, and later lines for that name reuse it, so field values and state carry over from line
    /// to line.
    /// </summary>
    static readonly Dictionary<string, MonoBehaviour> components = new Dictionary<string, MonoBehaviour>();

    public static void Main()
    {
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Blank lines, and lines whose first word starts with #, are skipped without output.
            if (words.Length == 0 || words[0].StartsWith("#")) { continue; }
            // An exception from a line, such as a value that will not parse or a throw inside a
            // script, prints one error line and the loop goes on with the next line. The
            // component's fields are then not printed for that line.
            try
            {
                // PlayFabAuthenticationAPI is a static class, not a component, so it gets its own
                // handler instead of the reflection path in Run.
                if (words[0] == "PlayFabAuthenticationAPI") { Authentication(words); }
                else { Run(words); }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
    }

    static void Run(string[] words)
    {
        MonoBehaviour component;
        var isNew = !components.TryGetValue(words[0], out component);
        if (isNew)
        {
            // Assembly.GetType takes the full type name, so a class inside a namespace must be
            // named with its namespace. Only the assembly that defines MonoBehaviour is searched.
            var type = typeof(MonoBehaviour).Assembly.GetType(words[0]);
            if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour)))
            {
                Console.WriteLine("no class " + words[0]);
                return;
            }
            // Activator.CreateInstance needs a public parameterless constructor; a class without
            // one throws, and the main loop prints the error. The component is stored before any
            // field is set or method runs, so a later failure on this line still leaves it in
            // place.
            component = components[words[0]] = (MonoBehaviour)Activator.CreateInstance(type);
        }
        // Every name=value word is applied before any method runs, wherever it sits in the line:
        // "Foo Go a=1" sets a, then calls Go.
        foreach (var word in words.Skip(1).Where(w => w.Contains('=')))
        {
            var pair = word.Split('=', 2);
            // GetField without flags finds public fields only. A private or misspelt name prints a
            // note, and the rest of the line still runs.
            var field = component.GetType().GetField(pair[0]);
            if (field == null) { Console.WriteLine("no field " + pair[0]); }
            else { field.SetValue(component, Parse(pair[1], field.FieldType)); }
        }
        var methods = words.Skip(1).Where(w => !w.Contains('=')).ToList();
        // Only on the line that creates the component, Awake and then Start are put ahead of the
        // line's own methods, and only if the class declares them. They run after the line's
        // fields are set, so Awake already sees those values.
        if (isNew) { methods.InsertRange(0, new[] { "Awake", "Start" }.Where(m => component.GetType().GetMethod(m, AnyInstance) != null)); }
        foreach (var word in methods)
        {
            // Splits at the first colon only, so the argument itself may hold colons: "Score:4567"
            // sends Score with 4567.
            var call = word.Split(':', 2);
            var method = component.GetType().GetMethod(call[0], AnyInstance);
            if (method == null) { Console.WriteLine("no method " + call[0]); }
            else { component.SendMessage(call[0], call.Length == 1 ? null : Parse(call[1], method.GetParameters()[0].ParameterType)); }
        }
        // Printed after every line that gets this far: public fields first, then public
        // properties, each as name = value through Show.
        foreach (var field in component.GetType().GetFields()) { Console.WriteLine(field.Name + " = " + Show(field.GetValue(component))); }
        foreach (var property in component.GetType().GetProperties()) { Console.WriteLine(property.Name + " = " + Show(property.GetValue(component))); }
    }

    static void Authentication(string[] words)
    {
        // A missing method word becomes an empty name, which falls to the last branch and prints
        // "no method ".
        var method = words.Length > 1 ? words[1] : "";
        if (method == "GetEntityToken")
        {
            // The request carries no Entity, so the reply describes the signed-in player;
            // whichever callback runs prints the outcome.
            PlayFabAuthenticationAPI.GetEntityToken(new GetEntityTokenRequest(),
                result => Console.WriteLine("Entity = " + result.Entity.Type + " " + result.Entity.Id + "\nEntityToken = " + result.EntityToken + "\nTokenExpiration = " + result.TokenExpiration),
                error => Console.WriteLine("error = " + error));
        }
        else if (method == "ForgetAllCredentials")
        {
            PlayFabAuthenticationAPI.ForgetAllCredentials();
            Console.WriteLine("IsClientLoggedIn = " + PlayFabClientAPI.IsClientLoggedIn());
        }
        else { Console.WriteLine("no method " + method); }
    }

    /// <summary>
    /// A value as its field's or parameter's type: a List of strings from comma-separated items.
    /// </summary>
    static object Parse(string text, Type type)
    {
        // Enum names are matched case-sensitively, and a number also parses: for
        // UserDataPermission, "Public" and "1" both give Public.
        if (type.IsEnum) { return Enum.Parse(type, text); }
        if (type == typeof(List<string>)) { return text.Split(',').ToList(); }
        // Invariant culture keeps "1.5" read with a decimal point whatever the machine's locale. A
        // type that Convert cannot reach throws, and the main loop prints the error.
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    static string Show(object value)
    {
        var list = value as IEnumerable;
        // Strings are IEnumerable but are excluded, so they print whole, and null prints as empty
        // through the concatenation. Any other sequence is joined with commas, so a list of "a"
        // and "b" prints a,b, the same form Parse reads.
        return list == null || value is string ? value + "" : string.Join(",", list.Cast<object>());
    }
}
