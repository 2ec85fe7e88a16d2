// Plain stand-in for the Unity engine, written for this project: one device running the game,
// with its scene, its clock, its input and its frame loop. The host (the example, the tests)
// builds the scene into it and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Device
    {
        /// <summary>The device whose frame or host call is running now.</summary>
        public static Device current;
        /// <summary>Builds scene N into the device that loads it (Unity's build settings).</summary>
        public static Action<Device, int> sceneLoader;

        public readonly List<GameObject> objects = new List<GameObject>();
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        readonly List<KeyValuePair<GameObject, float>> doomed = new List<KeyValuePair<GameObject, float>>();
        public string levelName = string.Empty;
        public float time;
        public float timeScale = 1f;
        public bool mouseHeld, mouseDown, mouseUp, cursorLocked;
        public Vector3 mousePosition;
        public Touch[] touches = new Touch[0];
        int? sceneToLoad;

        /// <summary>Runs a host action as this device, as the engine runs a button's OnClick.</summary>
        public void Run(Action action)
        {
            Device previous = current;
            current = this;
            try { action(); }
            catch (Exception e) { Debug.LogException(e); }
            finally { current = previous; }
        }

        /// <summary>One frame: Start for new scripts, Update, coroutines, then destruction and scene loads.</summary>
        public void Frame(float deltaTime)
        {
            Device previous = current;
            current = this;
            time += deltaTime * timeScale;
            List<MonoBehaviour> scripts = objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Awake(script);
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in scripts) { if (script.enabled && script.gameObject.activeInHierarchy) { Call(script, "Update"); } }
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (!coroutine.owner.gameObject.activeInHierarchy || !objects.Contains(coroutine.owner.gameObject)) { coroutines.Remove(coroutine); }
                else if (time >= coroutine.resumeAt && !Step(coroutine)) { coroutines.Remove(coroutine); }
            }
            EndOfFrame();
            current = previous;
        }

        internal void Awake(MonoBehaviour script)
        {
            if (script.awoken) { return; }
            script.awoken = true;
            Call(script, "Awake");
        }

        /// <summary>Moves a coroutine to its next yield; false once it has ended or failed.</summary>
        internal bool Step(Coroutine coroutine)
        {
            try
            {
                if (!coroutine.routine.MoveNext()) { return false; }
                WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
                coroutine.resumeAt = wait == null ? time : time + wait.seconds;
                return true;
            }
            catch (Exception e) { Debug.LogException(e); return false; }
        }

        static void Call(MonoBehaviour script, string message)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method == null) { return; }
            try { method.Invoke(script, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        internal void Destroy(GameObject target, float delay)
        {
            doomed.Add(new KeyValuePair<GameObject, float>(target, time + delay));
        }

        internal void LoadScene(int index) { sceneToLoad = index; }

        void EndOfFrame()
        {
            foreach (KeyValuePair<GameObject, float> entry in doomed.Where(d => d.Value <= time).ToList())
            {
                doomed.Remove(entry);
                objects.Remove(entry.Key);
                foreach (Transform child in objects.Select(o => o.transform).Where(t => t.parent == entry.Key.transform).ToList())
                {
                    objects.Remove(child.gameObject);
                }
            }
            if (sceneToLoad == null) { return; }
            int index = sceneToLoad.Value;
            sceneToLoad = null;
            objects.RemoveAll(o => !o.keepOnLoad);
            coroutines.RemoveAll(c => !c.owner.gameObject.keepOnLoad);
            sceneLoader(this, index);
        }
    }
}
