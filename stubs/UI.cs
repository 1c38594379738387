// Stand-in for the Unity engine, not the engine itself: the UI components, events, event system and
// scene manager that the game's scripts use.
using System;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite, overrideSprite;
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
        public Color color = new Color(0f, 0f, 0f);
    }

    public class Button : MonoBehaviour, ISubmitHandler
    {
        public UnityEvent onClick = new UnityEvent();

        /// <summary>
        /// Submitting always invokes onClick in this stub; Unity's Button first checks that it is
        /// active and interactable, and plays its pressed transition.
        /// </summary>
        public void OnSubmit(BaseEventData eventData) => onClick.Invoke();
    }

    public class Slider : MonoBehaviour
    {
        private float _value;
        public float minValue, maxValue = 1f;

        public float value
        {
            get => _value;
            // Clamping is all this setter does; Unity's Slider also rounds when set to whole
            // numbers and raises onValueChanged when the value changes.
            set => _value = Mathf.Clamp(value, minValue, maxValue);
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private Action listeners;

        public void AddListener(Action call) => listeners += call;

        public void Invoke() => listeners?.Invoke();
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface ISubmitHandler : IEventSystemHandler
    {
        void OnSubmit(BaseEventData eventData);
    }

    public interface IBeginDragHandler : IEventSystemHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler : IEventSystemHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public class EventSystem
    {
        public static EventSystem current;
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
        }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T>(T handler, BaseEventData eventData);

        public static readonly EventFunction<ISubmitHandler> submitHandler = (handler, eventData) => handler.OnSubmit(eventData);

        // Calls the function on each running component of the target that handles the event.
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            T[] handlers = target.components.OfType<T>().Where(handler => (handler as Behaviour)?.running != false).ToArray();
            foreach (T handler in handlers)
                functor(handler, eventData);
            return handlers.Length > 0;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        private static string activeScene = "", pendingScene;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => new Scene { name = activeScene };

        // Asked during a frame, the scene loads at its end, as in the engine; asked by the host, at once.
        public static void LoadScene(string sceneName)
        {
            pendingScene = sceneName;
            if (!StandIn.inFrame)
                LoadPendingScene();
        }

        // Every object not kept by DontDestroyOnLoad is disabled and destroyed, then the host builds the new scene.
        internal static void LoadPendingScene()
        {
            if (pendingScene == null)
                return;
            string sceneName = pendingScene;
            pendingScene = null;
            foreach (GameObject gameObject in StandIn.objects.Where(o => !o.IsKept).ToList())
                Object.Destroy(gameObject);
            activeScene = sceneName;
            sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single);
        }

        internal static void Clear()
        {
            activeScene = "";
            pendingScene = null;
            sceneLoaded = null;
        }
    }
}
