// Stand-in for the Unity engine, not the engine itself: the host's part. A test or the example program
// runs frames, sets what the devices report, clears the world, and reads what a screen or a browser got.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class StandIn
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static int frame;
        internal static bool inFrame;

        // What the devices report in the next frame; keys, mouse buttons and touches last that frame only.
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly List<Touch> touches = new List<Touch>();
        public static readonly List<string> joystickNames = new List<string>();
        public static readonly HashSet<int> mouseButtonsDown = new HashSet<int>(), mouseButtonsUp = new HashSet<int>();
        public static Vector3 mousePosition;

        // What GUI.Label drew in the last frame, and the last address given to Application.OpenURL.
        public static readonly List<string> labels = new List<string>();
        public static string openedURL;

        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            frame++;
            inFrame = true;
            List<Behaviour> live = Running();
            foreach (Behaviour behaviour in live.Where(b => b.running && !b.started))
            {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            foreach (Behaviour behaviour in live.Where(b => b.running && b.started))
                behaviour.Send("Update");
            foreach (Coroutine coroutine in coroutines.Where(c => c.frame < frame && Time.time >= c.resumeAt).ToList())
                coroutine.Step();
            labels.Clear();
            foreach (Behaviour behaviour in Running().Where(b => b.started))
                behaviour.Send("OnGUI");
            inFrame = false;
            SceneManager.LoadPendingScene();
            keysDown.Clear();
            touches.Clear();
            mouseButtonsDown.Clear();
            mouseButtonsUp.Clear();
        }

        // Drops every object without messages and forgets all state, for the next test.
        public static void Clear()
        {
            objects.ForEach(o => o.destroyed = true);
            objects.Clear();
            coroutines.Clear();
            frame = 0;
            inFrame = false;
            Time.time = 0;
            Input.ResetInputAxes();
            joystickNames.Clear();
            mousePosition = default;
            labels.Clear();
            openedURL = null;
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;
            SceneManager.Clear();
            Social.reported.Clear();
        }

        private static List<Behaviour> Running() => objects.SelectMany(o => o.components).OfType<Behaviour>().Where(b => b.running).ToList();

        internal class Coroutine
        {
            private readonly MonoBehaviour owner;
            private readonly IEnumerator routine;
            internal int frame;
            internal float resumeAt;

            internal Coroutine(MonoBehaviour owner, IEnumerator routine)
            {
                this.owner = owner;
                this.routine = routine;
            }

            internal void Step()
            {
                coroutines.Remove(this);
                frame = StandIn.frame;
                if (owner.running && routine.MoveNext())
                {
                    resumeAt = Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0);
                    coroutines.Add(this);
                }
            }
        }
    }
}
