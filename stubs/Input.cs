// Stand-in for the Unity engine, not the engine itself: the devices, read from what the host
// (StandIn) sets for the frame.
namespace UnityEngine
{
    public static class Input
    {
        public static Touch[] touches => StandIn.touches.ToArray();
        public static Vector3 mousePosition => StandIn.mousePosition;

        public static bool GetKeyDown(KeyCode key) => StandIn.keysDown.Contains(key);

        public static float GetAxis(string axisName) => StandIn.axes.TryGetValue(axisName, out float value) ? value : 0f;

        public static Touch GetTouch(int index) => StandIn.touches[index];

        public static string[] GetJoystickNames() => StandIn.joystickNames.ToArray();

        public static bool GetMouseButtonDown(int button) => StandIn.mouseButtonsDown.Contains(button);

        public static bool GetMouseButtonUp(int button) => StandIn.mouseButtonsUp.Contains(button);

        // Keys, buttons and touches of this frame are dropped; axes read zero until the host sets them again.
        public static void ResetInputAxes()
        {
            StandIn.keysDown.Clear();
            StandIn.mouseButtonsDown.Clear();
            StandIn.mouseButtonsUp.Clear();
            StandIn.touches.Clear();
            StandIn.axes.Clear();
        }
    }

    public enum KeyCode { D, I, V, LeftShift, RightShift, JoystickButton0, JoystickButton1, JoystickButton3, JoystickButton7 }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public enum TouchPhase { Began, Ended }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static bool visible = true;
        public static CursorLockMode lockState;
    }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
    }
}
