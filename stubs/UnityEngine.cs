// Stand-in for the few parts of the Unity engine that these scripts call. Unity is not rebuilt here:
// a host program (Host/, or a test) plays the scene's part and sends the components their messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// A public List field left null gets an empty list, as Unity's serializer gives a new component.
        /// </summary>
        public MonoBehaviour()
        {
            foreach (var field in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (field.GetValue(this) == null && field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(List<>))
                {
                    field.SetValue(this, Activator.CreateInstance(field.FieldType));
                }
            }
        }

        /// <summary>
        /// Calls this component's method of that name, public or not, with the value when one is given.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName, AnyInstance);
            if (method == null)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
                return;
            }
            method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, value == null ? null : new[] { value }, null);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>
        /// No browser here: the URL that would open is written to standard output.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine(url);
        }
    }

    public static class Mathf
    {
        public static float Floor(float f)
        {
            return (float)Math.Floor(f);
        }
    }
}
