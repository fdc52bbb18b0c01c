// Stand-in for the Unity engine's player loop: scenes, frames, messages, invokes, coroutines, triggers
// and what the screen holds. The start (player/) and the tests drive it; the engine itself can't run here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal class Invocation
        {
            public MonoBehaviour mTarget;
            public string mMethod;
            public float mTime, mRepeat;
        }

        internal class Routine
        {
            public MonoBehaviour mOwner;
            public IEnumerator mBody;
            public float mTime;
            public int mFrame;
        }

        internal static readonly List<GameObject> mObjects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> mBehaviours = new List<MonoBehaviour>();
        internal static readonly List<Invocation> mInvokes = new List<Invocation>();
        internal static readonly List<Routine> mRoutines = new List<Routine>();
        internal static readonly List<string> mGuiButtons = new List<string>();
        internal static int mFrame;

        static readonly List<string> mSceneNames = new List<string>();
        static readonly List<Action> mBuilders = new List<Action>();
        static readonly Dictionary<string, MethodInfo> mMethods = new Dictionary<string, MethodInfo>();
        static HashSet<Tuple<Collider, Collider>> mTouching = new HashSet<Tuple<Collider, Collider>>();
        static bool mLoading;
        static int mPendingScene = -1;

        // Every line printed, for the tests to read.
        public static readonly List<string> Output = new List<string>();
        public static string sceneName { get; private set; }

        public static void RegisterScene(string name, Action builder)
        {
            mSceneNames.Add(name);
            mBuilders.Add(builder);
        }

        // Loads a scene by index or name at once.
        public static void LoadScene(string scene)
        {
            int index;
            RequestLoad(int.TryParse(scene, out index) ? index : SceneIndex(scene));
            if (mPendingScene >= 0)
                LoadPending();
        }

        public static void Frame()
        {
            mFrame++;
            Input.mDown = Input.mPressed && !Input.mHeld;
            Input.mUp = !Input.mPressed && Input.mHeld;
            Input.mHeld = Input.mPressed;
            if (Input.mDown)
                MouseDown();
            foreach (MonoBehaviour behaviour in mBehaviours.ToArray())
                if (behaviour.mLive && !behaviour.mStarted)
                {
                    behaviour.mStarted = true;
                    Send(behaviour, "Start");
                }
            foreach (MonoBehaviour behaviour in mBehaviours.ToArray())
                if (behaviour.mLive && behaviour.mStarted)
                    Send(behaviour, "Update");
            RunInvokes();
            foreach (Routine routine in mRoutines.ToArray())
                if (!routine.mOwner || !routine.mOwner.gameObject.activeInHierarchy)
                    mRoutines.Remove(routine);
                else if (routine.mFrame < mFrame && Time.time >= routine.mTime - 0.0001f)
                    Advance(routine);
            // Bodies move and triggers are checked once a frame, after Update, invokes and
            // coroutines, with Time.deltaTime as the step. Unity moves bodies in its
            // fixed-timestep physics step, which runs before Update.
            Step();
            mGuiButtons.Clear();
            Broadcast("OnGUI");
            if (mPendingScene >= 0)
                LoadPending();
        }

        public static void Wait(float seconds)
        {
            for (int i = (int)Math.Round(seconds * 60); i > 0; i--)
                Frame();
        }

        public static void Press(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.mPressed = true;
            Frame();
        }

        public static void Release()
        {
            Input.mPressed = false;
            Frame();
        }

        public static void Tap(float x, float y)
        {
            Press(x, y);
            Release();
        }

        public static void Quit()
        {
            Broadcast("OnApplicationQuit");
        }

        // Marks a GameObject the scene holds as a template: its components don't run and it isn't on
        // screen; Instantiate makes live copies.
        public static void Prefab(GameObject template)
        {
            template.mPrefab = true;
            foreach (Transform child in template.transform.mChildren)
                Prefab(child.gameObject);
        }

        // Forgets every object, the time, the input and the prefs; the scenes stay registered.
        public static void Reset()
        {
            foreach (GameObject gameObject in mObjects.ToArray())
                if (gameObject.transform.parent == null)
                    gameObject.DestroyTree();
            mObjects.Clear();
            mBehaviours.Clear();
            mInvokes.Clear();
            mRoutines.Clear();
            mTouching.Clear();
            mGuiButtons.Clear();
            PlayerPrefs.mValues.Clear();
            Output.Clear();
            Input.mPressed = Input.mHeld = Input.mDown = Input.mUp = false;
            mFrame = 0;
            mPendingScene = -1;
            Application.targetFrameRate = -1;
            sceneName = null;
        }

        public static void Print(string line)
        {
            Output.Add(line);
            Console.WriteLine(line);
        }

        // What the screen holds, a line a thing.
        public static List<string> Describe()
        {
            List<string> lines = new List<string> { "Scene " + SceneIndex(sceneName) + " " + sceneName };
            foreach (GameObject gameObject in mObjects)
            {
                if (!gameObject.inScene)
                    continue;
                foreach (Component component in gameObject.mComponents)
                {
                    GUITexture gui = component as GUITexture;
                    Renderer renderer = component as Renderer;
                    if (gui && gui.enabled)
                        lines.Add("GUITexture " + gui.name + ": " + gui.texture + " at " + gui.screenRect + " alpha " + gui.color.a.ToString("0.00"));
                    else if (component is GUIText && ((GUIText)component).enabled)
                        lines.Add("GUIText " + component.name + ": " + ((GUIText)component).text);
                    else if (component is TextMesh)
                        lines.Add("TextMesh " + component.name + ": " + ((TextMesh)component).text);
                    else if (component is AudioSource)
                        lines.Add("AudioSource " + component.name + ": volume " + ((AudioSource)component).volume.ToString("0.##"));
                    else if (renderer && renderer.enabled)
                        lines.Add("Renderer " + renderer.name + " at " + renderer.transform.position + ": " + Look(renderer));
                }
            }
            lines.AddRange(mGuiButtons);
            return lines;
        }

        static string Look(Renderer renderer)
        {
            SpriteRenderer sprite = renderer as SpriteRenderer;
            if (sprite && sprite.sprite)
                return "sprite " + sprite.sprite;
            if (!renderer.material)
                return "no material";
            return renderer.material.mainTexture ? "texture " + renderer.material.mainTexture : "colour " + renderer.material.color;
        }

        internal static int SceneIndex(string name)
        {
            return mSceneNames.IndexOf(name);
        }

        internal static void RequestLoad(int index)
        {
            if (index >= 0 && index < mBuilders.Count)
                mPendingScene = index;
            else
                Print("Level (" + index + ") couldn't be loaded because it has not been added to the build settings.");
        }

        // Destroys what DontDestroyOnLoad didn't keep, builds the scene, then wakes its objects.
        static void LoadPending()
        {
            int index = mPendingScene;
            mPendingScene = -1;
            foreach (GameObject gameObject in mObjects.ToArray())
                if (!gameObject.mKeep && gameObject.transform.parent == null && !gameObject.mDestroyed)
                    gameObject.DestroyTree();
            sceneName = mSceneNames[index];
            mLoading = true;
            int first = mObjects.Count;
            try
            {
                mBuilders[index]();
            }
            finally
            {
                mLoading = false;
            }
            foreach (GameObject gameObject in mObjects.GetRange(first, mObjects.Count - first))
                if (gameObject.transform.parent == null)
                    Sync(gameObject);
            Print("Loaded scene " + index + " " + sceneName);
        }

        // Brings each script of the tree in line with its object's state: Awake once when first
        // active, then OnEnable or OnDisable on each change.
        internal static void Sync(GameObject gameObject)
        {
            if (mLoading || gameObject.mPrefab)
                return;
            foreach (Component component in gameObject.mComponents.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (!behaviour)
                    continue;
                if (!behaviour.mAwoken && gameObject.activeInHierarchy)
                {
                    behaviour.mAwoken = true;
                    Send(behaviour, "Awake");
                }
                bool live = behaviour.mAwoken && behaviour.enabled && gameObject.activeInHierarchy && !behaviour.mDestroyed;
                if (live != behaviour.mLive)
                {
                    behaviour.mLive = live;
                    Send(behaviour, live ? "OnEnable" : "OnDisable");
                }
            }
            foreach (Transform child in gameObject.transform.mChildren.ToArray())
                Sync(child.gameObject);
        }

        internal static void Stop(MonoBehaviour behaviour)
        {
            if (behaviour.mLive)
            {
                behaviour.mLive = false;
                Send(behaviour, "OnDisable");
            }
            mBehaviours.Remove(behaviour);
        }

        // Calls a message by name on one script, private methods too; an exception is printed, as the
        // engine's console would, and the frame goes on.
        internal static void Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            string key = behaviour.GetType().FullName + "." + message + args.Length;
            MethodInfo method;
            if (!mMethods.TryGetValue(key, out method))
            {
                for (Type type = behaviour.GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType)
                    foreach (MethodInfo candidate in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (candidate.Name == message && candidate.GetParameters().Length == args.Length)
                            method = candidate;
                mMethods[key] = method;
            }
            if (method == null)
                return;
            try
            {
                method.Invoke(behaviour, args);
            }
            catch (TargetInvocationException e)
            {
                Print(e.InnerException.ToString());
            }
        }

        // Sends a message to every live script.
        static void Broadcast(string message)
        {
            foreach (MonoBehaviour behaviour in mBehaviours.ToArray())
                if (behaviour.mLive)
                    Send(behaviour, message);
        }

        static void RunInvokes()
        {
            foreach (Invocation invocation in mInvokes.ToArray())
            {
                if (!invocation.mTarget)
                    mInvokes.Remove(invocation);
                else if (Time.time >= invocation.mTime - 0.0001f)
                {
                    if (invocation.mRepeat > 0)
                        invocation.mTime += invocation.mRepeat;
                    else
                        mInvokes.Remove(invocation);
                    Send(invocation.mTarget, invocation.mMethod);
                }
            }
        }

        internal static void Advance(Routine routine)
        {
            mRoutines.Remove(routine);
            if (!routine.mBody.MoveNext())
                return;
            // Only WaitForSeconds delays a routine here. Any other yielded value, null or
            // WaitForEndOfFrame alike, resumes it on the next frame. In Unity, WaitForEndOfFrame
            // resumes within the same frame.
            WaitForSeconds wait = routine.mBody.Current as WaitForSeconds;
            routine.mTime = Time.time + (wait == null ? 0 : wait.mSeconds);
            routine.mFrame = mFrame;
            mRoutines.Add(routine);
        }

        static void MouseDown()
        {
            Camera camera = Camera.main;
            RaycastHit hit;
            if (camera && Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out hit, Mathf.Infinity))
                SendToLive(hit.collider.gameObject, "OnMouseDown");
        }

        // Moves the bodies, then sends OnTriggerEnter to both objects when a trigger box starts to
        // overlap another box.
        static void Step()
        {
            foreach (GameObject gameObject in mObjects.ToArray())
            {
                Rigidbody body = gameObject.rigidbody;
                if (body && gameObject.inScene)
                    gameObject.transform.position = gameObject.transform.position + body.velocity * Time.deltaTime;
            }
            List<Collider> colliders = Physics.Colliders();
            HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
            List<Tuple<Collider, Collider>> entered = new List<Tuple<Collider, Collider>>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // One trigger in the pair is enough here. Unity also needs a Rigidbody on at
                    // least one of the two colliders before it sends OnTriggerEnter.
                    if (!(a.isTrigger || b.isTrigger) || !Overlap(a, b))
                        continue;
                    Tuple<Collider, Collider> pair = Tuple.Create(a, b);
                    touching.Add(pair);
                    if (!mTouching.Contains(pair))
                        entered.Add(pair);
                }
            mTouching = touching;
            foreach (Tuple<Collider, Collider> pair in entered)
            {
                SendToLive(pair.Item1.gameObject, "OnTriggerEnter", pair.Item2);
                SendToLive(pair.Item2.gameObject, "OnTriggerEnter", pair.Item1);
            }
        }

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 aMin = a.min, aMax = a.max, bMin = b.min, bMax = b.max;
            for (int i = 0; i < 3; i++)
                if (aMin[i] >= bMax[i] || bMin[i] >= aMax[i])
                    return false;
            return true;
        }

        static void SendToLive(GameObject receiver, string message, params object[] args)
        {
            foreach (Component component in receiver.mComponents.ToArray())
                if (component is MonoBehaviour && ((MonoBehaviour)component).mLive)
                    Send((MonoBehaviour)component, message, args);
        }
    }
}
