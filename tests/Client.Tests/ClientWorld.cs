using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using Client.GameMain;
using Client.UI.UICommon;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Client.Tests
{
    /// <summary>
    /// Starts the client as the player program does, from an empty scene, fresh singletons and
    /// the given PlayerPrefs, and drives it by frames and clicks.
    /// </summary>
    internal static class ClientWorld
    {
        public const float Frame = 1f / 30f;

        /// <summary>
        /// Web requests go through the country look-up stand-in, as a run sets http_proxy.
        /// </summary>
        static ClientWorld()
        {
            TcpListener lookup = IpLookupServer.Start(0);
            HttpClient.DefaultProxy = new WebProxy("http://" + lookup.LocalEndpoint);
        }

        public static void Start(params string[] prefs)
        {
            PlayerLoop.Reset();
            PlayerPrefs.DeleteAll();
            for (int i = 0; i < prefs.Length; i += 2)
                PlayerPrefs.SetString(prefs[i], prefs[i + 1]);
            foreach (Type type in typeof(GameBehaviour).Assembly.GetTypes())
            {
                for (Type owner = type; owner != null; owner = owner.BaseType)
                {
                    foreach (FieldInfo field in owner.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.FieldType == type && !owner.ContainsGenericParameters)
                            field.SetValue(null, null);
                    }
                }
            }
            new GameObject("GameBehaviour").AddComponent<GameBehaviour>();
            PlayerLoop.RunFrame(Frame);
        }

        public static void Run(float seconds)
        {
            for (float run = 0f; run < seconds - 0.0001f; run += Frame)
                PlayerLoop.RunFrame(Frame);
        }

        public static void Click(string path)
        {
            GameObject.Find(path).SendMessage("OnClick");
            PlayerLoop.RunFrame(Frame);
        }

        /// <summary>
        /// The widget at a path from a root, active or not.
        /// </summary>
        public static T Widget<T>(string path) where T : class
        {
            int slash = path.IndexOf('/');
            foreach (GameObject root in PlayerLoop.GetRootObjects())
            {
                if (root.name == path.Substring(0, slash))
                    return root.transform.Find(path.Substring(slash + 1)).GetComponent<IXUIObject>() as T;
            }
            return null;
        }
    }
}
