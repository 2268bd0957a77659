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

        public delegate void CameraCallback(Camera cam);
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
    }

    public class Texture : Object
    {
        protected Texture()
        {
        }
    }

    public sealed class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
        }

        public int width { get; set; }
        public int height { get; set; }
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
