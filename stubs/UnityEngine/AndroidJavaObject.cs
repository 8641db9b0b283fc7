// Stand-in for the game engine (Unity): not the engine, only the members that the client calls.
// It stands for the game's Android activity and the ad and analytics SDKs behind it: it prints
// every call, and a reward video is ready once one was asked to load.
using System;

namespace UnityEngine
{
    /// <summary>
    /// A Java object on the Android side.
    /// </summary>
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className)
        {
            m_className = className;
        }

        public T GetStatic<T>(string fieldName)
        {
            Console.WriteLine("AndroidJava " + m_className + "." + fieldName);
            if (typeof(T) == typeof(AndroidJavaObject))
                return (T)(object)new AndroidJavaObject(fieldName);
            return default(T);
        }

        public void Call(string methodName, params object[] args)
        {
            Console.WriteLine("AndroidJava " + m_className + "." + methodName + "(" + string.Join(", ", args) + ")");
            if (methodName.Contains("LoadRewardVideo"))
                s_rewardVideoLoaded = true;
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            if (typeof(T) == typeof(bool) && methodName.Contains("RewardVideo") && methodName.Contains("Ready"))
                return (T)(object)s_rewardVideoLoaded;
            return default(T);
        }

        /// <summary>
        /// Releases the Java reference; the stand-in holds none.
        /// </summary>
        public void Dispose()
        {
        }

        internal static bool s_rewardVideoLoaded;
        private readonly string m_className;
    }

    /// <summary>
    /// A Java class on the Android side.
    /// </summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
