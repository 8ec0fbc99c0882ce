// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, MonoBehaviour,
// Transform): a small headless engine that runs the game's scripts as Unity would, without scene
// or prefab files. Not the real engine: missing children and components are made on first lookup.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class Object
    {
        private string _szName = "";
        internal bool _bDestroyed;

        public virtual string name { get { return _szName; } set { _szName = value; } }

        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && !o._bDestroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool bA = a, bB = b;
            if (!bA || !bB) return bA == bB;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        public static Object Instantiate(Object original)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject)
            {
                return ((GameObject)original).clone(null);
            }
            // Unity copies a component's whole GameObject and returns the copy's component. This
            // stub shallow-copies the object alone: a copied component still points at the
            // original GameObject, is not in its component list and gets no Awake.
            Object oCopy = (Object)original.MemberwiseClone();
            oCopy.name = original.name + "(Clone)";
            return oCopy;
        }

        public static void Destroy(Object obj)
        {
            Engine.destroyLater(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject oGo = target is Component ? ((Component)target).gameObject : target as GameObject;
            // Unity honours this only for root objects and warns otherwise. This stub instead
            // marks the root of whatever hierarchy the object is in, so the whole tree survives
            // scene loads.
            if (oGo) oGo.transform.root.gameObject._bKeepOnLoad = true;
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }
    }

    public class GameObject : Object
    {
        private bool _bActiveSelf = true;
        internal bool _bKeepOnLoad;
        internal readonly List<Component> _aComponents = new List<Component>();
        public readonly Transform transform;

        public GameObject() : this("New Game Object") { }

        public GameObject(string szName) : this(szName, true) { }

        internal GameObject(string szName, bool bInScene)
        {
            name = szName;
            transform = new Transform();
            transform._oGameObject = this;
            _aComponents.Add(transform);
            if (bInScene) Engine.s_aRoots.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return _bActiveSelf; } }

        public bool activeInHierarchy
        {
            get { return _bActiveSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool bValue)
        {
            _bActiveSelf = bValue;
            // Only Awake runs here, and only for components not yet awoken. Unity would also call
            // OnEnable on activation and OnDisable on deactivation, which this stub never sends.
            if (bValue && activeInHierarchy) Engine.awakeHierarchy(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type oType)
        {
            Component oComponent = (Component)Activator.CreateInstance(oType);
            oComponent._oGameObject = this;
            _aComponents.Add(oComponent);
            Engine.registerComponent(oComponent);
            return oComponent;
        }

        // No prefab or scene data exists: a component that is asked for and missing is added.
        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type oType)
        {
            foreach (Component oComponent in _aComponents)
            {
                if (oType.IsInstanceOfType(oComponent) && !oComponent._bDestroyed) return oComponent;
            }
            if (oType.IsAbstract || oType.IsInterface) return null;
            // Unity returns null for a missing component. This stub creates and registers one, and
            // Awake runs if the object is active.
            return AddComponent(oType);
        }

        // Looks without adding: the component only if the object has it.
        public bool TryGetComponent<T>(out T oComponent) where T : Component
        {
            foreach (Component oCandidate in _aComponents)
            {
                if (oCandidate is T && !oCandidate._bDestroyed)
                {
                    oComponent = (T)oCandidate;
                    return true;
                }
            }
            oComponent = null;
            return false;
        }

        public T[] GetComponentsInChildren<T>(bool bIncludeInactive = false)
        {
            List<T> aFound = new List<T>();
            if (bIncludeInactive || activeInHierarchy) collect(aFound, bIncludeInactive);
            return aFound.ToArray();
        }

        private void collect<T>(List<T> aFound, bool bIncludeInactive)
        {
            foreach (Component oComponent in _aComponents)
            {
                if (oComponent is T && !oComponent._bDestroyed) aFound.Add((T)(object)oComponent);
            }
            foreach (Transform oChild in transform._aChildren)
            {
                if (bIncludeInactive || oChild.gameObject.activeSelf) oChild.gameObject.collect(aFound, bIncludeInactive);
            }
        }

        // Calls the named method (public or not, no argument or one) on every script of this object.
        public void SendMessage(string szMethodName, object oValue = null)
        {
            foreach (Component oComponent in _aComponents.ToArray())
            {
                // Unity sends no messages to inactive objects and, by default, logs an error when
                // no script has the method. This stub sends regardless of active state and skips
                // missing methods silently.
                if (oComponent is MonoBehaviour && !oComponent._bDestroyed) Engine.invoke(oComponent, szMethodName, oValue);
            }
        }

        internal GameObject clone(Transform oParent)
        {
            GameObject oCopy = new GameObject(oParent == null ? name + "(Clone)" : name, oParent == null);
            oCopy._bActiveSelf = _bActiveSelf;
            if (oParent != null) oCopy.transform.SetParent(oParent, false);
            // Only position and scale are copied. localEulerAngles stays at zero, whereas Unity's
            // Instantiate keeps rotation.
            oCopy.transform.localPosition = transform.localPosition;
            oCopy.transform.localScale = transform.localScale;
            foreach (Transform oChild in transform._aChildren) oChild.gameObject.clone(oCopy.transform);
            foreach (Component oComponent in _aComponents)
            {
                // Each copied component is a fresh instance with default field values, unlike
                // Unity, which copies serialized values. Because _bActiveSelf was copied first, an
                // inactive copy gets no Awake here.
                if (!(oComponent is Transform)) oCopy.AddComponent(oComponent.GetType());
            }
            return oCopy;
        }
    }

    public class Component : Object
    {
        internal GameObject _oGameObject;
        internal bool _bAwoken;

        public GameObject gameObject { get { return _oGameObject; } }
        public Transform transform { get { return _oGameObject.transform; } }

        public override string name { get { return _oGameObject.name; } set { _oGameObject.name = value; } }

        public T GetComponent<T>() where T : Component
        {
            return _oGameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>(bool bIncludeInactive = false)
        {
            return _oGameObject.GetComponentsInChildren<T>(bIncludeInactive);
        }

        public void SendMessage(string szMethodName, object oValue = null)
        {
            _oGameObject.SendMessage(szMethodName, oValue);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool _bStarted;

        public static void print(object oMessage)
        {
            Debug.Log(oMessage);
        }
    }

    public class Transform : Component
    {
        internal Transform _oParent;
        internal readonly List<Transform> _aChildren = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles;

        public Transform parent
        {
            get { return _oParent; }
            set { SetParent(value); }
        }

        public Transform root { get { return _oParent == null ? this : _oParent.root; } }

        public int childCount { get { return _aChildren.Count; } }

        public Transform GetChild(int iIndex)
        {
            return _aChildren[iIndex];
        }

        public Vector3 lossyScale
        {
            get
            {
                if (_oParent == null) return localScale;
                Vector3 pParent = _oParent.lossyScale;
                return new Vector3(localScale.x * pParent.x, localScale.y * pParent.y, localScale.z * pParent.z);
            }
        }

        public Vector3 position
        {
            get
            {
                if (_oParent == null) return localPosition;
                Vector3 pScale = _oParent.lossyScale;
                // Rotation is ignored: world position is the parent's position plus the local
                // offset scaled by the parent's lossyScale, whereas Unity also rotates the offset.
                // Example: a parent at (1,0,0) with scale (2,2,2) and localPosition (1,1,0) gives
                // (3,2,0).
                return _oParent.position + new Vector3(localPosition.x * pScale.x, localPosition.y * pScale.y, localPosition.z * pScale.z);
            }
            set
            {
                if (_oParent == null)
                {
                    localPosition = value;
                    return;
                }
                Vector3 pScale = _oParent.lossyScale;
                Vector3 pDelta = value - _oParent.position;
                localPosition = new Vector3(divide(pDelta.x, pScale.x), divide(pDelta.y, pScale.y), divide(pDelta.z, pScale.z));
            }
        }

        private static float divide(float fValue, float fBy)
        {
            return fBy == 0 ? 0 : fValue / fBy;
        }

        public void SetParent(Transform oParent)
        {
            SetParent(oParent, true);
        }

        public void SetParent(Transform oParent, bool bWorldPositionStays)
        {
            Vector3 pWorld = position;
            Vector3 pWorldScale = lossyScale;
            if (_oParent != null) _oParent._aChildren.Remove(this);
            else Engine.s_aRoots.Remove(gameObject);
            _oParent = oParent;
            if (oParent != null) oParent._aChildren.Add(this);
            else Engine.s_aRoots.Add(gameObject);
            if (bWorldPositionStays)
            {
                position = pWorld;
                Vector3 pParentScale = oParent == null ? Vector3.one : oParent.lossyScale;
                localScale = new Vector3(divide(pWorldScale.x, pParentScale.x), divide(pWorldScale.y, pParentScale.y), divide(pWorldScale.z, pParentScale.z));
            }
        }

        // Finds a child by name or "a/b" path; a child that no scene holds is made, as the prefab would have it.
        public Transform Find(string szName)
        {
            Transform oCurrent = this;
            foreach (string szPart in szName.Split('/'))
            {
                Transform oNext = null;
                foreach (Transform oChild in oCurrent._aChildren)
                {
                    if (oChild.name == szPart && !oChild._bDestroyed)
                    {
                        oNext = oChild;
                        break;
                    }
                }
                if (oNext == null)
                {
                    // Unity's Find returns null for a missing child. This stub builds an empty
                    // child with that name under the current transform, so every path resolves,
                    // and later lookups find the same object.
                    oNext = new GameObject(szPart, false).transform;
                    oNext.SetParent(oCurrent, false);
                }
                oCurrent = oNext;
            }
            return oCurrent;
        }
    }
}

namespace UnityEngine.StandIn
{
    // The frame loop: Awake at once, Start before a component's first Update (in the order the
    // components were added), Update each frame, Destroy and scene loads at the end of the frame.
    public static class Engine
    {
        internal static readonly List<GameObject> s_aRoots = new List<GameObject>();
        private static readonly List<Component> s_aComponents = new List<Component>();
        private static readonly List<Object> s_aToDestroy = new List<Object>();
        private static readonly List<Action> s_aDeferred = new List<Action>();
        private static readonly Dictionary<string, Action> s_aScenes = new Dictionary<string, Action>();
        private static readonly Dictionary<(Type, string), MethodInfo> s_aMethods = new Dictionary<(Type, string), MethodInfo>();
        private static string s_szPendingScene;

        public static GameObject s_oMouseTarget;

        public static IList<GameObject> roots { get { return s_aRoots; } }

        public static void RegisterScene(string szName, Action oBuild)
        {
            s_aScenes[szName] = oBuild;
        }

        // Runs the action at the end of the current frame.
        public static void Defer(Action oAction)
        {
            s_aDeferred.Add(oAction);
        }

        internal static void requestScene(string szName)
        {
            s_szPendingScene = szName;
        }

        public static void Frame()
        {
            Time.time += Time.deltaTime;

            foreach (Component oComponent in s_aComponents.ToArray())
            {
                MonoBehaviour oBehaviour = oComponent as MonoBehaviour;
                if (oBehaviour != null && !oBehaviour._bStarted && isRunning(oBehaviour))
                {
                    oBehaviour._bStarted = true;
                    invoke(oBehaviour, "Start", null);
                }
            }

            dispatchMouse();

            foreach (Component oComponent in s_aComponents.ToArray())
            {
                MonoBehaviour oBehaviour = oComponent as MonoBehaviour;
                if (oBehaviour != null && oBehaviour._bStarted && isRunning(oBehaviour)) invoke(oBehaviour, "Update", null);
            }

            Action[] aDeferred = s_aDeferred.ToArray();
            s_aDeferred.Clear();
            foreach (Action oAction in aDeferred) oAction();

            flushDestroys();
            Input.endFrame();
            loadPendingScene();
        }

        // Objects destroyed in a new scene's Awake go within the same frame, before any Start.
        private static void flushDestroys()
        {
            Object[] aToDestroy = s_aToDestroy.ToArray();
            s_aToDestroy.Clear();
            foreach (Object oObject in aToDestroy) destroyNow(oObject);
        }

        private static bool isRunning(MonoBehaviour oBehaviour)
        {
            return !oBehaviour._bDestroyed && oBehaviour.enabled && oBehaviour.gameObject.activeInHierarchy;
        }

        private static void dispatchMouse()
        {
            GameObject oTarget = s_oMouseTarget;
            if (!oTarget || !oTarget.activeInHierarchy) return;
            foreach (Component oComponent in oTarget._aComponents)
            {
                if (oComponent is BoxCollider2D && !((BoxCollider2D)oComponent).enabled) return;
            }
            if (Input.GetMouseButtonDown(0)) oTarget.SendMessage("OnMouseDown");
            oTarget.SendMessage("OnMouseOver");
            // Unlike Unity, where OnMouseExit fires when the pointer leaves the collider,
            // releasing the button here sends OnMouseUp and OnMouseExit together and clears the
            // target.
            if (Input.GetMouseButtonUp(0))
            {
                oTarget.SendMessage("OnMouseUp");
                oTarget.SendMessage("OnMouseExit");
                s_oMouseTarget = null;
            }
        }

        private static void loadPendingScene()
        {
            string szName = s_szPendingScene;
            s_szPendingScene = null;
            if (szName == null) return;
            if (!s_aScenes.ContainsKey(szName))
            {
                Debug.LogError("Scene '" + szName + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            foreach (GameObject oRoot in s_aRoots.ToArray())
            {
                if (!oRoot._bKeepOnLoad) destroyNow(oRoot);
            }
            s_aScenes[szName]();
            SceneManagement.SceneManager.raiseLoaded(szName);
            flushDestroys();
        }

        internal static void registerComponent(Component oComponent)
        {
            s_aComponents.Add(oComponent);
            if (oComponent.gameObject.activeInHierarchy) awake(oComponent);
        }

        internal static void awakeHierarchy(GameObject oObject)
        {
            foreach (Component oComponent in oObject._aComponents.ToArray()) awake(oComponent);
            foreach (Transform oChild in oObject.transform._aChildren.ToArray())
            {
                if (oChild.gameObject.activeSelf) awakeHierarchy(oChild.gameObject);
            }
        }

        private static void awake(Component oComponent)
        {
            if (oComponent._bAwoken) return;
            oComponent._bAwoken = true;
            if (oComponent is MonoBehaviour) invoke(oComponent, "Awake", null);
        }

        internal static void destroyLater(Object oObject)
        {
            if (oObject && !s_aToDestroy.Contains(oObject)) s_aToDestroy.Add(oObject);
        }

        private static void destroyNow(Object oObject)
        {
            if (!oObject) return;
            if (oObject is GameObject)
            {
                GameObject oGo = (GameObject)oObject;
                foreach (Transform oChild in oGo.transform._aChildren.ToArray()) destroyNow(oChild.gameObject);
                foreach (Component oComponent in oGo._aComponents.ToArray()) destroyNow(oComponent);
                Transform oParent = oGo.transform._oParent;
                if (oParent != null) oParent._aChildren.Remove(oGo.transform);
                s_aRoots.Remove(oGo);
                if (s_oMouseTarget == oGo) s_oMouseTarget = null;
            }
            else if (oObject is Component)
            {
                Component oComponent = (Component)oObject;
                if (oComponent is MonoBehaviour && oComponent._bAwoken) invoke(oComponent, "OnDestroy", null);
                oComponent.gameObject._aComponents.Remove(oComponent);
                s_aComponents.Remove(oComponent);
            }
            oObject._bDestroyed = true;
        }

        internal static void invoke(object oTarget, string szMethodName, object oValue)
        {
            MethodInfo oMethod = findMethod(oTarget.GetType(), szMethodName);
            if (oMethod == null) return;
            ParameterInfo[] aParams = oMethod.GetParameters();
            if (aParams.Length == 0)
            {
                oMethod.Invoke(oTarget, null);
            }
            else if (aParams.Length == 1)
            {
                Type oType = aParams[0].ParameterType;
                object oArg = oValue;
                if (oArg != null && !oType.IsInstanceOfType(oArg) && oArg is IConvertible) oArg = Convert.ChangeType(oArg, oType);
                oMethod.Invoke(oTarget, new object[] { oArg });
            }
        }

        private static MethodInfo findMethod(Type oType, string szName)
        {
            (Type, string) oKey = (oType, szName);
            MethodInfo oMethod;
            if (s_aMethods.TryGetValue(oKey, out oMethod)) return oMethod;
            for (Type oCurrent = oType; oCurrent != null && oMethod == null; oCurrent = oCurrent.BaseType)
            {
                foreach (MethodInfo oCandidate in oCurrent.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (oCandidate.Name == szName && oCandidate.GetParameters().Length <= 1)
                    {
                        oMethod = oCandidate;
                        break;
                    }
                }
            }
            s_aMethods[oKey] = oMethod;
            return oMethod;
        }

        // Back to an empty world (for tests): every object, pending destroy, deferred action and scene handler goes.
        public static void Reset()
        {
            foreach (GameObject oRoot in s_aRoots.ToArray()) destroyNow(oRoot);
            s_aRoots.Clear();
            s_aComponents.Clear();
            s_aToDestroy.Clear();
            s_aDeferred.Clear();
            s_szPendingScene = null;
            s_oMouseTarget = null;
            SceneManagement.SceneManager.reset();
            Input.reset();
            Time.timeScale = 1;
            Time.time = 0;
        }
    }
}
