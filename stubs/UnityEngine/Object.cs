// Stand-in for the Unity engine, not Unity itself: the scene objects and components that the
// scripts in src/ call, run the way the engine runs them. Application.cs holds the frame loop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Takes the object and its children out of the scene at the end of the frame.</summary>
        public static void Destroy(GameObject obj)
        {
            if (!Application.doomed.Contains(obj)) Application.doomed.Add(obj);
        }

        /// <summary>A "(Clone)" copy of the object and its components at the position, in the loaded scene.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.activeSelf = original.activeSelf;
            copy.transform.position = position;
            foreach (var c in original.components.Where(c => !(c is Transform)))
                c.CopyTo(copy);
            copy.Wake();
            return copy;
        }

        /// <summary>The components of type T on the objects of the loaded scene that are active in hierarchy.</summary>
        public static T[] FindObjectsOfType<T>() where T : Component
        {
            return Application.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Application.scene.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get; internal set; } = true;
        public bool activeInHierarchy
        {
            get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) Wake();
            else Application.StopCoroutines();
        }

        /// <summary>Awake on each behaviour here and below that is active in hierarchy for the first time.</summary>
        internal void Wake()
        {
            if (!Application.loading) Application.Awaken(Application.scene.Where(g => g.IsUnder(this)).ToList());
        }

        internal bool IsUnder(GameObject root)
        {
            return this == root || (transform.parent != null && transform.parent.gameObject.IsUnder(root));
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (c is MonoBehaviour b && !Application.loading && activeInHierarchy) b.Wake();
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>The first object of the loaded scene with that name that is active in hierarchy, else null.</summary>
        public static GameObject Find(string name)
        {
            return Application.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component CopyTo(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            owner.components.Add(c);
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal void Wake()
        {
            if (awoken) return;
            awoken = true;
            Application.Send(this, "Awake");
        }

        internal override Component CopyTo(GameObject owner)
        {
            var b = (MonoBehaviour)base.CopyTo(owner);
            b.awoken = b.started = false;
            return b;
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        /// <summary>Runs the routine to its first yield now; the frame loop resumes it.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Application.Run(this, routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 forward = new Vector3(0, 0, 1);
        public Transform parent;

        public void LookAt(Vector3 worldPosition)
        {
            var to = worldPosition - position;
            if (to.magnitude > 0) forward = to.normalized;
        }
    }
}
