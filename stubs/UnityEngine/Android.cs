// Stand-in for Unity's bridge to Android Java (not Unity's code). There is no Android device here:
// each object keeps its Java class name and constructor arguments, and the current activity
// records the calls it gets, so that what the game sent can be read back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        /// <summary>host: the Java class and the constructor arguments.</summary>
        public string className { get; }
        public object[] args { get; }
        /// <summary>host: each Call, in order, with its arguments.</summary>
        public List<(string method, object[] args)> calls { get; } = new List<(string, object[])>();

        public AndroidJavaObject(string className, params object[] args) { this.className = className; this.args = args; }

        public void Call(string methodName, params object[] args) => calls.Add((methodName, args));
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        internal static AndroidJavaObject activity;

        public AndroidJavaClass(string className) : base(className) { }

        /// <summary>android.net.Uri.parse gives an object holding the text.</summary>
        public T CallStatic<T>(string methodName, params object[] args)
        {
            if (className == "android.net.Uri" && methodName == "parse") return (T)(object)new AndroidJavaObject(className, args);
            throw new NotSupportedException(className + "." + methodName + " is not in the stand-in");
        }

        public T GetStatic<T>(string fieldName)
        {
            if (className == "android.content.Intent" && fieldName == "ACTION_VIEW") return (T)(object)"android.intent.action.VIEW";
            if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
                return (T)(object)(activity ??= new AndroidJavaObject("android.app.Activity"));
            throw new NotSupportedException(className + "." + fieldName + " is not in the stand-in");
        }
    }
}
