// Stand-in for the Unity engine's built-in components and assets: GUI textures and texts, renderers,
// colliders, rigidbodies, particles, audio and the camera. Art and sound are named placeholders; what
// a player would hear or see happen is printed by Host.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        internal Vector2 mTextureOffset;

        /// <summary>
        /// propertyName is ignored here, so the whole material keeps a single offset, unlike Unity,
        /// which keeps an offset per texture property.
        /// </summary>
        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            mTextureOffset = offset;
        }
    }

    // On screen: the rect from the world position in viewport units, the scale as a fraction of the
    // screen, and pixelInset.
    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;

        internal Rect screenRect
        {
            get
            {
                Vector3 position = transform.position, scale = transform.lossyScale;
                float width = scale.x * Screen.width, height = scale.y * Screen.height;
                return new Rect(position.x * Screen.width - width / 2 + pixelInset.x, position.y * Screen.height - height / 2 + pixelInset.y,
                                width + pixelInset.width, height + pixelInset.height);
            }
        }

        public bool HitTest(Vector3 screenPosition)
        {
            return enabled && gameObject.activeInHierarchy && screenRect.Contains(screenPosition);
        }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize = 16;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class GUIStyle { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class ParticleSystem : Component
    {
        public Color startColor = Color.white;
    }

    // A box of the object's position and scale.
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        internal Vector3 min { get { return transform.position - Extent(); } }
        internal Vector3 max { get { return transform.position + Extent(); } }

        /// <summary>
        /// Every collider is this box of the object's scale around its position. Rotation and a
        /// BoxCollider's own center and size are left out, unlike Unity.
        /// </summary>
        Vector3 Extent()
        {
            Vector3 scale = transform.lossyScale;
            return new Vector3(System.Math.Abs(scale.x), System.Math.Abs(scale.y), System.Math.Abs(scale.z)) / 2;
        }
    }

    public class BoxCollider : Collider { }

    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        // With a mass of 1.
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode)
        {
            // position is ignored, so no turning force arises. VelocityChange is scaled by
            // deltaTime like Force, whereas Unity adds a VelocityChange to the velocity unscaled
            // and applies torque for an off-centre position.
            velocity = velocity + force * (mode == ForceMode.Impulse ? 1 : Time.deltaTime);
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;

        public void Play()
        {
            Host.Print("Audio " + name + " plays " + (clip ? clip.name : "nothing") + " at volume " + volume.ToString("0.##"));
        }
    }

    // Looks along its forward axis with a 60 degree vertical field of view.
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        public static Camera main
        {
            get
            {
                foreach (GameObject gameObject in Host.mObjects)
                    if (gameObject.tag == "MainCamera" && gameObject.inScene)
                        return gameObject.GetComponent<Camera>();
                return null;
            }
        }

        public static Camera mainCamera { get { return main; } }

        public Ray ScreenPointToRay(Vector3 position)
        {
            float scale = (float)System.Math.Tan(fieldOfView * System.Math.PI / 360);
            Vector3 direction = new Vector3((position.x / Screen.width * 2 - 1) * scale * Screen.width / Screen.height,
                                            (position.y / Screen.height * 2 - 1) * scale, 1);
            // The ray starts at the camera's position here, whereas Unity's ScreenPointToRay
            // starts it on the near clip plane.
            return new Ray(transform.position, transform.rotation * direction);
        }
    }

    public static class Physics
    {
        // The nearest enabled collider box that the ray meets; a box the ray starts inside is not met.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit { distance = maxDistance };
            direction = direction.normalized;
            foreach (Collider collider in Colliders())
            {
                Vector3 min = collider.min, max = collider.max;
                float near = 0, far = hitInfo.distance;
                bool inside = true;
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    inside &= origin[i] > min[i] && origin[i] < max[i];
                    if (direction[i] == 0)
                    {
                        if (origin[i] < min[i] || origin[i] > max[i])
                            near = far + 1;
                        continue;
                    }
                    float t1 = (min[i] - origin[i]) / direction[i], t2 = (max[i] - origin[i]) / direction[i];
                    near = System.Math.Max(near, System.Math.Min(t1, t2));
                    far = System.Math.Min(far, System.Math.Max(t1, t2));
                }
                if (near <= far && !inside)
                    hitInfo = new RaycastHit { point = origin + direction * near, distance = near, collider = collider };
            }
            return hitInfo.collider != null;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);
        }

        internal static List<Collider> Colliders()
        {
            List<Collider> colliders = new List<Collider>();
            foreach (GameObject gameObject in Host.mObjects)
                if (gameObject.inScene)
                    foreach (Component component in gameObject.mComponents)
                        if (component is Collider && ((Collider)component).enabled)
                            colliders.Add((Collider)component);
            return colliders;
        }
    }
}
