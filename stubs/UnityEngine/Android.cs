// Stand-in for Unity's Android bridge and for the game's Android activity, which carries the app store channel's
// ad SDK: an ad service that is not rebuilt. The activity prints and keeps each call, answers UChannel with the
// channel the host set and the is...Hide queries with false, and quits the game on UQuitGame. It shows no ad and
// sends no callback by itself: the host sends the SDK's callbacks with SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public T GetStatic<T>(string fieldName) => fieldName == "currentActivity" ? (T)(object)AdActivity.Current : default;

        /// <summary>
        /// These do nothing here and Call&lt;T&gt; gives default; Unity's call the Java method.
        /// </summary>
        public virtual void Call(string methodName, params object[] args) { }

        public virtual T Call<T>(string methodName, params object[] args) => default;

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
    }

    /// <summary>The game's activity with the channel's ad SDK.</summary>
    public class AdActivity : AndroidJavaObject
    {
        public static readonly AdActivity Current = new AdActivity();
        public static string Channel = "";
        public static readonly List<string> Calls = new List<string>();

        public override void Call(string methodName, params object[] args)
        {
            Record(methodName, args);
            if (methodName == "UQuitGame") Application.Quit();
        }

        public override T Call<T>(string methodName, params object[] args)
        {
            Record(methodName, args);
            return methodName == "UChannel" ? (T)(object)Channel : default;
        }

        static void Record(string methodName, object[] args)
        {
            var call = methodName + "(" + string.Join(", ", args.Select(Show)) + ")";
            Calls.Add(call);
            Console.WriteLine("SDK <- " + call);
        }

        static string Show(object arg) =>
            arg is AdActivity ? "activity" : arg is string[] ids ? "[" + string.Join(",", ids) + "]" : arg.ToString();
    }
}
