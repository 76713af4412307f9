// Stand-in for the Unity engine (UnityEngine.dll): assets, renderers, sound, GUI elements, the
// camera and a plain rigid-body physics, with only the members that the game's scripts call.
// Nothing is drawn or heard: a blank named instance stands for each picture or sound.
using System;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class AudioClip : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
        public Color color = new Color(1f, 1f, 1f);

        public void SetColor(string propertyName, Color value)
        {
            if (propertyName == "_Color")
                color = value;
        }
    }

    public class Renderer : Component
    {
        public Material material = new Material();
        public bool enabled = true;
        internal bool seen;
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1f;
        public bool loop, mute;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public sealed class GUITexture : Behaviour
    {
        public Color color = new Color(1f, 1f, 1f);
    }

    public sealed class GUIText : Component
    {
        public string text = "";
        public Material material = new Material();
    }

    // An orthographic camera looking along +z; the screen spans twice orthographicSize in height.
    public sealed class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main
        {
            get
            {
                GameObject o = GameObject.FindGameObjectWithTag("MainCamera");
                return o == null ? null : o.GetComponent<Camera>();
            }
        }

        public static Camera mainCamera
        {
            get { return main; }
        }

        float halfWidth
        {
            get { return orthographicSize * Screen.width / Screen.height; }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 p = transform.position;
            return new Vector3(p.x + (position.x * 2f / Screen.width - 1f) * halfWidth,
                               p.y + (position.y * 2f / Screen.height - 1f) * orthographicSize, p.z + position.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0f)));
        }

        // Whether the x-y box of the object, its position plus or minus half its scale, meets the view.
        internal bool Sees(Transform t)
        {
            Vector3 d = t.position - transform.position;
            return Math.Abs(d.x) <= halfWidth + Math.Abs(t.localScale.x) / 2f
                && Math.Abs(d.y) <= orthographicSize + Math.Abs(t.localScale.y) / 2f;
        }
    }

    public static class Physics
    {
        // The nearest object ahead with a Renderer whose x-y box holds the ray.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (Renderer r in Object.FindObjectsOfType(typeof(Renderer)))
            {
                Vector3 p = r.transform.position, s = r.transform.localScale;
                float distance = p.z - ray.origin.z;
                if (distance >= 0f && distance < nearest
                    && Math.Abs(p.x - ray.origin.x) <= Math.Abs(s.x) / 2f && Math.Abs(p.y - ray.origin.y) <= Math.Abs(s.y) / 2f)
                {
                    nearest = distance;
                    hitInfo.transform = r.transform;
                }
            }
            return hitInfo.transform != null;
        }
    }

    // Mass 1 and no built-in gravity; forces are integrated each fixed step.
    public sealed class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        Vector3 force, torque;

        public void AddForce(Vector3 f)
        {
            force = force + f;
        }

        public void AddTorque(Vector3 t)
        {
            torque = torque + t;
        }

        // Pushes away from the point, with the force falling off linearly to nothing at the radius.
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius)
        {
            Vector3 away = transform.position - explosionPosition;
            float distance = away.magnitude;
            if (distance > 0f && distance < explosionRadius)
                AddForce(away * (explosionForce * (1f - distance / explosionRadius) / distance));
        }

        internal void Integrate(float dt)
        {
            velocity = velocity + force * dt;
            angularVelocity = angularVelocity + torque * dt;
            force = torque = Vector3.zero;
            transform.position = transform.position + velocity * dt;
            Vector3 turn = angularVelocity * (dt * 180f / (float)Math.PI);
            transform.rotation = Quaternion.Euler(turn.x, turn.y, turn.z) * transform.rotation;
        }
    }
}
