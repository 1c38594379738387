// Stand-in for the Unity engine, not the engine itself: the camera, 2D physics, sprites, the animator and
// the immediate-mode GUI, as far as the game's scripts call them. Nothing is drawn or animated.
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(camera => camera.enabled);

        public float aspect => (float)Screen.width / Screen.height;

        // An orthographic camera: the screen's height spans twice orthographicSize around the camera.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = 2f * orthographicSize / Screen.height;
            return new Vector3(transform.position.x + (position.x - Screen.width / 2f) * unitsPerPixel,
                transform.position.y + (position.y - Screen.height / 2f) * unitsPerPixel, position.z);
        }
    }

    // A box of the given size around its transform's position.
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1f, 1f);

        internal bool Holds(Vector2 point) =>
            System.Math.Abs(point.x - transform.position.x) <= size.x / 2f && System.Math.Abs(point.y - transform.position.y) <= size.y / 2f;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        // Only the zero direction that the scripts use: the first running collider that holds the point.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) =>
            new RaycastHit2D { collider = Object.FindObjectsOfType<Collider2D>().FirstOrDefault(c => c.running && c.Holds(origin)) };
    }

    public class Texture2D : Object
    {
        public int width, height;
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name)
        {
        }
    }

    public static class GUI
    {
        public static void Label(Rect position, string text) => StandIn.labels.Add(text);
    }
}
