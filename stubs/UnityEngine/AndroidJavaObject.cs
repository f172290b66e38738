// Stand-in for UnityEngine.AndroidJavaObject of the Unity engine, which is not rebuilt here: there
// is no phone, so each object keeps the calls made on it for the host to read back.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal static readonly Dictionary<string, AndroidJavaObject> statics = new Dictionary<string, AndroidJavaObject>();

        /// <summary>Not the engine's API: the Java class and the arguments it was made with.</summary>
        public string className { get; }
        public object[] arguments { get; }
        /// <summary>Not the engine's API: each call made on it, in order.</summary>
        public readonly List<(string method, object[] args)> calls = new List<(string, object[])>();

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            arguments = args;
        }

        public void Call(string methodName, params object[] args)
        {
            calls.Add((methodName, args));
        }

        /// <summary>Answers the object itself, as an Intent's builder methods do.</summary>
        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return (ReturnType)(object)this;
        }

        /// <summary>A static factory of the class: an object of the class made from the arguments.</summary>
        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            return (ReturnType)(object)new AndroidJavaObject(className, args);
        }

        /// <summary>A constant is named by its class and field; an object field is the same object each time.</summary>
        public FieldType GetStatic<FieldType>(string fieldName)
        {
            var name = className + "." + fieldName;
            if (typeof(FieldType) == typeof(string))
            {
                return (FieldType)(object)name;
            }
            if (!statics.TryGetValue(name, out var value))
            {
                statics[name] = value = new AndroidJavaObject(name);
            }
            return (FieldType)(object)value;
        }
    }
}
