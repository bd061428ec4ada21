// Stand-ins for the outside code that src/ names besides Unity: the joystick's input manager, the
// analytics service, and the namespaces of two packages that nothing here calls.
using System;
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
    // The on-screen joystick feeds the axes through SetAxis; an axis never set reads 0.
    public static class CrossPlatformInputManager
    {
        static Dictionary<string, float> axes = new();
        public static float GetAxis(string name) => axes.GetValueOrDefault(name);
        public static void SetAxis(string name, float value) => axes[name] = value;
    }
}

namespace GameAnalyticsSDK
{
    // Sends nothing: keeps each design event in order and writes it to the console.
    public static class GameAnalytics
    {
        public static readonly List<string> designEvents = new();

        public static void NewDesignEvent(string eventName)
        {
            designEvents.Add(eventName);
            Console.WriteLine("Design event: " + eventName);
        }
    }
}

namespace UnityStandardAssets.SceneUtils
{
    internal class NamespaceOnly { }
}

namespace DG.Tweening
{
    internal class NamespaceOnly { }
}
