// Stand-in for the Unity engine's scene parts the scripts touch: renderers and materials (the
// first read of Renderer.material after an assignment gives the renderer its own copy), colliders
// as spheres for Physics.Raycast, a pinhole Camera, and the asset types. No renderer draws anything.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object
    {
        public Texture(string name) { this.name = name; }
    }

    public sealed class Mesh : Object
    {
        public Mesh(string name) { this.name = name; }
    }

    public sealed class TextAsset : Object
    {
        public string text { get; }
        public TextAsset(string text) { this.text = text; }
    }

    public sealed class Material : Object
    {
        public Color color = Color.white;
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

        public Material(string name) { this.name = name; }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            textures = new Dictionary<string, Texture>(source.textures);
        }

        public Texture mainTexture
        {
            get => GetTexture("_MainTex");
            set => SetTexture("_MainTex", value);
        }

        public void SetTexture(string propertyName, Texture texture) => textures[propertyName] = texture;

        public Texture GetTexture(string propertyName) => textures.TryGetValue(propertyName, out var t) ? t : null;
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material sharedMaterial;
        bool ownCopy;

        public Material material
        {
            get
            {
                if (!ownCopy && sharedMaterial != null)
                {
                    sharedMaterial = new Material(sharedMaterial) { name = sharedMaterial.name + " (Instance)" };
                    ownCopy = true;
                }
                return sharedMaterial;
            }
            set
            {
                sharedMaterial = value;
                ownCopy = false;
            }
        }
    }

    public sealed class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public sealed class MeshCollider : Collider
    {
    }

    public sealed class Rigidbody : Component
    {
        public bool freezeRotation;
    }

    public sealed class GUIText : Behaviour
    {
        public string text;
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public sealed class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        public static Camera main
        {
            get
            {
                var tagged = GameObject.FindWithTag("MainCamera");
                return tagged ? tagged.GetComponent<Camera>() : null;
            }
        }

        float TanHalf => (float)System.Math.Tan(fieldOfView * System.Math.PI / 360.0);
        float Aspect => (float)Screen.width / Screen.height;

        /// <summary>A screen point (pixels, bottom-left origin) to a ray from the camera.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            var local = new Vector3((2f * position.x / Screen.width - 1f) * TanHalf * Aspect,
                (2f * position.y / Screen.height - 1f) * TanHalf, 1f);
            return new Ray(transform.position, transform.rotation * local);
        }

        /// <summary>A world point to viewport coordinates (0..1 across the screen, z the depth).</summary>
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            var local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            return new Vector3((local.x / (local.z * TanHalf * Aspect) + 1f) / 2f,
                (local.y / (local.z * TanHalf) + 1f) / 2f, local.z);
        }
    }

    public static class Physics
    {
        /// <summary>The nearest enabled collider of an active object along the ray, each collider a
        /// sphere about its object's position (radius half the largest scale component). A ray that
        /// starts inside a sphere does not hit it.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            bool hit = false;
            foreach (var collider in Engine.Live().Where(o => o.active).SelectMany(o => o.components.OfType<Collider>()).ToList())
            {
                if (collider.destroyed || !collider.enabled) continue;
                var s = collider.transform.localScale;
                float radius = 0.5f * System.Math.Max(System.Math.Abs(s.x), System.Math.Max(System.Math.Abs(s.y), System.Math.Abs(s.z)));
                var offset = ray.origin - collider.transform.position;
                float b = Vector3.Dot(offset, ray.direction);
                float c = Vector3.Dot(offset, offset) - radius * radius;
                if (c <= 0f || b > 0f || b * b - c < 0f) continue;
                float distance = -b - (float)System.Math.Sqrt(b * b - c);
                if (distance > maxDistance || (hit && distance >= hitInfo.distance)) continue;
                hitInfo = new RaycastHit { collider = collider, distance = distance };
                hit = true;
            }
            return hit;
        }
    }
}
