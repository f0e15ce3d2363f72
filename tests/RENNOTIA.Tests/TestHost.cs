using System;
using System.Reflection;
using RENNOTIA;
using RENNOTIA.Client;
using RENNOTIA.Client.JP;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RENNOTIA.Tests
{
    /// <summary>
    /// Does the host's part for a test: the startup scene's object with its Configuration, set
    /// before Awake as Unity's scene loading does; the engine is cleared afterwards.
    /// </summary>
    public abstract class TestHost : IDisposable
    {
        protected TestHost()
        {
            EngineLoop.Reset();
            SGSingleton<SGGlobals>.Instance.Client = null;
        }

        protected static JPClient StartClient(string configuration = null)
        {
            var text = configuration == null ? Resources.Load<TextAsset>("Configuration") : new TextAsset(configuration);
            var start = new GameObject("StartClient");
            start.SetActive(false);
            var controller = start.AddComponent<JPClientStartupLoadingController>();
            typeof(SGStartClientController).GetField("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(controller, text);
            start.SetActive(true);
            EngineLoop.Frame();
            return SGSingleton<SGGlobals>.Instance.Client as JPClient;
        }

        public virtual void Dispose()
        {
            SGMonoBehaviourSingleton<JPClient>.Release();
            SGSingleton<SGGlobals>.Instance.Client = null;
            EngineLoop.Reset();
        }
    }
}
