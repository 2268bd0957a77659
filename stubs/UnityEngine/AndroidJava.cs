// Stand-in for the Unity engine's AndroidJavaClass/AndroidJavaObject: the native activity is not here; calls are printed.
using System;
using System.Linq;

namespace UnityEngine
{
    // A Java object, named by its class (and, for one got from a static field, the field).
    public class AndroidJavaObject : IDisposable
    {
        protected readonly string _name;

        public AndroidJavaObject(string className, params object[] args)
        {
            _name = className;
            Console.WriteLine("AndroidJavaObject new " + className + "(" + Arguments(args) + ")");
        }

        internal AndroidJavaObject(string name, bool quiet)
        {
            _name = name;
        }

        public void Call(string methodName, params object[] args)
        {
            Console.WriteLine("AndroidJava " + _name + "." + methodName + "(" + Arguments(args) + ")");
        }

        // An AndroidJavaObject field is a stand-in named after it; any other type is its default.
        public T GetStatic<T>(string fieldName)
        {
            Console.WriteLine("AndroidJava " + _name + "." + fieldName);
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject(_name + "." + fieldName, true);
            }
            return default(T);
        }

        public void Dispose()
        {
        }

        internal static string Arguments(object[] args)
        {
            return args == null ? string.Empty : string.Join(", ", args.Select(a => a == null ? "null" : a.ToString()));
        }
    }

    // A Java class; its static members are reached through it.
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, true)
        {
            Console.WriteLine("AndroidJavaClass " + className);
        }
    }
}
