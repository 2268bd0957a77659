// Stand-in for the Unity engine's Camera and art assets (Sprite, Texture, RenderTexture, Material): they hold their values, nothing is drawn (the engine is not here).
namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        public bool orthographic { get; set; }
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; }
        public int cullingMask { get; set; } = -1;
        public RenderTexture targetTexture { get; set; }
        // Vertical, in degrees.
        public float fieldOfView { get; set; } = 60f;

        public delegate void CameraCallback(Camera cam);

        // The first active camera tagged "MainCamera".
        public static Camera main
        {
            get { return System.Array.Find(FindObjectsOfType<Camera>(), c => c.enabled && c.gameObject.tag == "MainCamera"); }
        }

        private float pixelWidth
        {
            get { return targetTexture != null ? targetTexture.width : Screen.width; }
        }

        private float pixelHeight
        {
            get { return targetTexture != null ? targetTexture.height : Screen.height; }
        }

        // Half the view's height at distance 1 (perspective) or in units (orthographic).
        private float HalfHeight
        {
            get { return orthographic ? orthographicSize : (float)System.Math.Tan(fieldOfView * System.Math.PI / 360.0); }
        }

        // Pixels from the lower left; z is the distance in front of the camera. The camera looks
        // along its +z.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = HalfHeight, aspect = pixelWidth / pixelHeight;
            float d = orthographic ? 1f : p.z;
            if (d == 0f)
            {
                d = 1e-6f;
            }
            return new Vector3((p.x / (d * h * aspect) + 1f) * 0.5f * pixelWidth, (p.y / (d * h) + 1f) * 0.5f * pixelHeight, p.z);
        }

        // The inverse of WorldToScreenPoint: z is the distance in front of the camera.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float h = HalfHeight, aspect = pixelWidth / pixelHeight, d = orthographic ? 1f : position.z;
            float x = (position.x / pixelWidth * 2f - 1f) * h * aspect * d, y = (position.y / pixelHeight * 2f - 1f) * h * d;
            return transform.position + transform.rotation * new Vector3(x, y, position.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            float h = HalfHeight, aspect = pixelWidth / pixelHeight;
            float x = (position.x / pixelWidth * 2f - 1f) * h * aspect, y = (position.y / pixelHeight * 2f - 1f) * h;
            Quaternion q = transform.rotation;
            return orthographic
                ? new Ray(transform.position + q * new Vector3(x, y, 0f), q * new Vector3(0f, 0f, 1f))
                : new Ray(transform.position, q * new Vector3(x, y, 1f));
        }
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }

        public Vector3 origin { get; set; }
        public Vector3 direction { get; set; }
    }

    public enum CameraClearFlags
    {
        Skybox = 1,
        SolidColor = 2
    }

    public sealed class Sprite : Object
    {
        private Sprite()
        {
        }

        // In pixels of its texture; a placeholder has none.
        public Rect rect { get; private set; }

        public Rect textureRect { get { return rect; } }

        public Texture2D texture { get; private set; }

        // The part rect (in pixels) of texture.
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect };
        }
    }

    public class Texture : Object
    {
        protected Texture()
        {
        }

        public virtual int width { get { return 0; } }
        public virtual int height { get { return 0; } }
    }

    public sealed class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
        }

        public new int width { get; set; }
        public new int height { get; set; }
        public int depth { get; set; }
        public int antiAliasing { get; set; } = 1;
    }

    public sealed class Material : Object
    {
        private Material()
        {
        }
    }
}
