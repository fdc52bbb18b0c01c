// Stand-in for the Unity engine, which can't run here: the object model (Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform). Only the members the scripts in src/ call, written for this
// project; the player loop that drives them is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool mDestroyed;
        string mName = "";

        public virtual string name { get { return mName; } set { mName = value; } }

        // Like the engine, a destroyed object counts as null.
        public static implicit operator bool(Object pObject)
        {
            return !ReferenceEquals(pObject, null) && !pObject.mDestroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aLive = a, bLive = b;
            return aLive && bLive ? ReferenceEquals(a, b) : aLive == bLive;
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other) { return base.Equals(other); }
        public override int GetHashCode() { return base.GetHashCode(); }
        /// <summary>
        /// Only the name is given here. Unity's Object.ToString adds the type in brackets after the
        /// name.
        /// </summary>
        public override string ToString() { return name; }

        public static Object Instantiate(Object original)
        {
            Object copy = Copy(original);
            Host.Sync(GameObjectOf(copy));
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = Copy(original);
            Transform transform = GameObjectOf(copy).transform;
            transform.position = position;
            transform.rotation = rotation;
            Host.Sync(transform.gameObject);
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // Destruction happens at once here: OnDisable runs and the object counts as null
            // within the same call. Unity's Destroy waits until the end of the current frame.
            DestroyImmediate(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!obj)
                return;
            if (obj is GameObject)
                ((GameObject)obj).DestroyTree();
            else
                ((Component)obj).Remove();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObjectOf(target).mKeep = true;
        }

        static GameObject GameObjectOf(Object obj)
        {
            return obj is GameObject ? (GameObject)obj : ((Component)obj).gameObject;
        }

        // Copies the object's GameObject with its children and components. Field values that point
        // inside the copied tree are pointed at the copy.
        static Object Copy(Object original)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObjectOf(original).CopyTree(null, map);
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component && !(pair.Key is Transform))
                    CopyFields(pair.Key, pair.Value, map);
            return map[original];
        }

        // The engine's own components copy all their state; scripts copy their public fields.
        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            for (Type type = from.GetType(); type != typeof(Component); type = type.BaseType)
            {
                if (type == typeof(MonoBehaviour))
                    continue;
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (field.IsPublic || type.Namespace == "UnityEngine")
                        field.SetValue(to, Remap(field.GetValue(from), map));
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object copy;
            if (value is Object && map.TryGetValue((Object)value, out copy))
                return copy;
            Array array = value as Array;
            if (array == null || !typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
                return value;
            Array result = (Array)array.Clone();
            for (int i = 0; i < result.Length; i++)
                result.SetValue(Remap(result.GetValue(i), map), i);
            return result;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> mComponents = new List<Component>();
        internal bool mActiveSelf = true, mKeep, mPrefab;
        readonly Transform mTransform = new Transform();

        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            Attach(mTransform);
            Host.mObjects.Add(this);
        }

        public Transform transform { get { return mTransform; } }
        public GameObject gameObject { get { return this; } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        public bool activeInHierarchy
        {
            get { return mActiveSelf && !mDestroyed && (mTransform.parent == null || mTransform.parent.gameObject.activeInHierarchy); }
        }

        // Active and not a template: what the scene shows and runs.
        internal bool inScene { get { return !mPrefab && activeInHierarchy; } }

        public void SetActive(bool value)
        {
            mActiveSelf = value;
            Host.Sync(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            Host.Sync(this);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in mComponents)
                if (component is T)
                    return (T)component;
            return null;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject gameObject in Host.mObjects)
                if (gameObject.name == name && gameObject.inScene)
                    return gameObject;
            return null;
        }

        /// <summary>
        /// A name that no script defines is ignored silently here. Unity's SendMessage by default
        /// logs an error when nothing receives it.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in mComponents.ToArray())
                if (component is MonoBehaviour)
                    Host.Send((MonoBehaviour)component, methodName);
        }

        void Attach(Component component)
        {
            component.mGameObject = this;
            mComponents.Add(component);
            if (component is MonoBehaviour)
                Host.mBehaviours.Add((MonoBehaviour)component);
        }

        internal GameObject CopyTree(Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
            copy.tag = tag;
            copy.mActiveSelf = mActiveSelf;
            copy.mTransform.mParent = parent;
            if (parent != null)
                parent.mChildren.Add(copy.mTransform);
            copy.mTransform.localPosition = mTransform.localPosition;
            copy.mTransform.localRotation = mTransform.localRotation;
            copy.mTransform.localScale = mTransform.localScale;
            map[this] = copy;
            map[mTransform] = copy.mTransform;
            foreach (Component component in mComponents)
                if (!(component is Transform))
                {
                    Component twin = (Component)Activator.CreateInstance(component.GetType());
                    copy.Attach(twin);
                    map[component] = twin;
                }
            foreach (Transform child in mTransform.mChildren)
                child.gameObject.CopyTree(copy.mTransform, map);
            return copy;
        }

        internal void DestroyTree()
        {
            foreach (Transform child in mTransform.mChildren.ToArray())
                child.gameObject.DestroyTree();
            foreach (Component component in mComponents.ToArray())
                component.Remove();
            if (mTransform.mParent != null)
                mTransform.mParent.mChildren.Remove(mTransform);
            mDestroyed = true;
            Host.mObjects.Remove(this);
        }
    }

    public class Component : Object
    {
        internal GameObject mGameObject;

        public GameObject gameObject { get { return mGameObject; } }
        public Transform transform { get { return mGameObject.transform; } }
        public override string name { get { return mGameObject.name; } set { mGameObject.name = value; } }
        public string tag { get { return mGameObject.tag; } }
        public bool active { get { return mGameObject.activeInHierarchy; } set { mGameObject.SetActive(value); } }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }

        public T GetComponent<T>() where T : Component
        {
            return mGameObject.GetComponent<T>();
        }

        public bool CompareTag(string tag)
        {
            return mGameObject.tag == tag;
        }

        internal void Remove()
        {
            if (this is MonoBehaviour)
                Host.Stop((MonoBehaviour)this);
            mDestroyed = true;
            mGameObject.mComponents.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        bool mEnabled = true;

        public bool enabled
        {
            get { return mEnabled; }
            set { mEnabled = value; Host.Sync(gameObject); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool mAwoken, mStarted, mLive;

        public void Invoke(string methodName, float time)
        {
            InvokeRepeating(methodName, time, 0);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Host.mInvokes.Add(new Host.Invocation { mTarget = this, mMethod = methodName, mTime = Time.time + time, mRepeat = repeatRate });
        }

        public void CancelInvoke(string methodName)
        {
            Host.mInvokes.RemoveAll(invocation => invocation.mTarget == this && invocation.mMethod == methodName);
        }

        /// <summary>
        /// Nothing is returned, unlike Unity's StartCoroutine, which returns a Coroutine a script
        /// can yield on.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Host.Advance(new Host.Routine { mOwner = this, mBody = routine });
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float mSeconds;

        public WaitForSeconds(float seconds)
        {
            mSeconds = seconds;
        }
    }

    public class Transform : Component
    {
        internal Transform mParent;
        internal readonly List<Transform> mChildren = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Vector3 position
        {
            get { return mParent == null ? localPosition : mParent.position + mParent.rotation * Vector3.Scale(mParent.lossyScale, localPosition); }
            set { localPosition = mParent == null ? value : Divide(Quaternion.Inverse(mParent.rotation) * (value - mParent.position), mParent.lossyScale); }
        }

        public Quaternion rotation
        {
            get { return mParent == null ? localRotation : mParent.rotation * localRotation; }
            set { localRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            get { return mParent == null ? localScale : Vector3.Scale(mParent.lossyScale, localScale); }
        }

        // Keeps the world position, rotation and scale, as the engine does.
        public Transform parent
        {
            get { return mParent; }
            set
            {
                Vector3 worldPosition = position, worldScale = lossyScale;
                Quaternion worldRotation = rotation;
                if (mParent != null)
                    mParent.mChildren.Remove(this);
                mParent = value;
                if (value != null)
                    value.mChildren.Add(this);
                position = worldPosition;
                rotation = worldRotation;
                localScale = mParent == null ? worldScale : Divide(worldScale, mParent.lossyScale);
                Host.Sync(gameObject);
            }
        }

        public Transform GetChild(int index)
        {
            return mChildren[index];
        }

        public void Rotate(Vector3 eulerAngles)
        {
            localRotation = localRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
        }

        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        static Vector3 Divide(Vector3 value, Vector3 scale)
        {
            for (int i = 0; i < 3; i++)
                value[i] = scale[i] == 0 ? 0 : value[i] / scale[i];
            return value;
        }
    }
}
