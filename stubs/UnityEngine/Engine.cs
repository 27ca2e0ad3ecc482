// Stand-in for the Unity engine: the host's part, which Unity itself does. It holds the scene's objects and
// runs frames: Awake, then Start, once on each script of an active object before its first Update, with
// OnEnable between them each time the object is shown, then FixedUpdate (not while time is stopped) and
// Update; then Time.time moves on by the frame's scaled time.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();

        public static void Frame(float deltaTime)
        {
            Each(script => { if (!script.awoken) { script.awoken = true; script.SendMessage("Awake"); } });
            Each(script => { if (!script.onEnableCalled) { script.onEnableCalled = true; script.SendMessage("OnEnable"); } });
            Each(script => { if (!script.started) { script.started = true; script.SendMessage("Start"); } });
            if (Time.timeScale != 0) Each(script => script.SendMessage("FixedUpdate"));
            Each(script => script.SendMessage("Update"));
            Time.time += deltaTime * Time.timeScale;
        }

        // A new run of the game: no objects, time at 0 and running, no saved settings, no level loaded.
        public static void Reset()
        {
            objects.Clear();
            Time.time = 0;
            Time.timeScale = 1;
            PlayerPrefs.ints.Clear();
            Application.loadedLevelName = null;
        }

        // A script that an earlier call hid or removed in this step is skipped, as in Unity.
        static void Each(Action<MonoBehaviour> call)
        {
            foreach (GameObject o in objects.ToArray())
                foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToArray())
                    if (o.activeInHierarchy && o.components.Contains(script)) call(script);
        }
    }
}
