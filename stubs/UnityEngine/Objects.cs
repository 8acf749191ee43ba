// Stand-in for the Unity engine (not Unity itself): the scene objects and components that the
// game's scripts use, with Unity's meaning, held in the open scene of the stand-in's player loop.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        public string name;
        public Transform transform;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T) return (T)c;
            return null;
        }

        public static GameObject Find(string name)
        {
            return scene.Find(o => o.name == name && o.activeInHierarchy);
        }
    }

    public class Component
    {
        /// <summary>
        /// A public writable field here, unlike Unity, where gameObject is a read-only property.
        /// </summary>
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string name { get { return gameObject.name; } }
        public GUITexture guiTexture { get { return gameObject.guiTexture; } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message) { Debug.Log(message); }
        public void StartCoroutine(System.Collections.IEnumerator routine) { Player.StartCoroutine(routine); }
        /// <summary>
        /// Does nothing here; in Unity it cancels pending Invoke calls of that name.
        /// </summary>
        public void CancelInvoke(string methodName) { }
    }

    public class Transform : Component
    {
        /// <summary>
        /// Each object keeps its own world position, so moving a parent does not move its children
        /// here, unlike Unity.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
        public Color color = Color.white;
        public Texture texture;

        public Rect GetScreenRect()
        {
            return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject o in GameObject.scene)
                    if (o.activeInHierarchy && o.GetComponent<Camera>() != null) return o.GetComponent<Camera>();
                return null;
            }
        }

        // One screen pixel is one world unit; the ray looks along +z from the camera's depth.
        public Ray ScreenPointToRay(Vector3 point)
        {
            return new Ray(new Vector3(point.x, point.y, transform.position.z), new Vector3(0, 0, 1));
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer { }

    // A blank placeholder: the stand-in has no art, only the texture's name.
    public class Texture
    {
        public string name;
        public Texture(string name) { this.name = name; }
    }
}
