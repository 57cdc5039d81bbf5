// Stand-in for the Unity engine (UnityEngine): the value types and textures that the scripts use.

namespace UnityEngine
{
    /// <summary>
    /// Ahh
    /// </summary>
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white
        {
            get { return new Color(1, 1, 1, 1); }
        }

        public static Color gray
        {
            get { return new Color(0.5f, 0.5f, 0.5f, 1); }
        }
    }

    /// <summary>
    /// A texture is only a name here: nothing is drawn, so missing art is a blank placeholder.
    /// </summary>
    public class Texture
    {
        /// <summary>
        /// Here name is a plain public field, while in Unity it is a property inherited from
        /// Object.
        /// </summary>
        public string name;
    }

    /// <summary>
    /// Texture2D adds nothing here, while Unity's class has pixel methods such as GetPixel.
    /// </summary>
    public class Texture2D : Texture
    {
    }
}
