// Stand-in for the Unity engine (UnityEngine): the components that the scripts use. There is no
// renderer or sound here: they keep what the scripts set, and GUI draws nothing.

namespace UnityEngine
{
    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
        public Vector2 pixelOffset;
    }

    public class AudioSource : Behaviour
    {
        float _volume = 1;

        public bool isPlaying { get; private set; }

        public float volume
        {
            get { return _volume; }
            set { _volume = Mathf.Clamp01(value); }
        }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Material
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The camera of the object tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                GameObject camera = Engine.objects.Find(o => o.tag == "MainCamera");
                return camera == null ? null : camera.GetComponent<Camera>();
            }
        }
    }

    public static class GUI
    {
        public static Color color = Color.white;
        public static int depth;

        public static void DrawTexture(Rect position, Texture image)
        {
        }
    }

    public static class Screen
    {
        public static int width { get { return 960; } }
        public static int height { get { return 544; } }
    }
}
