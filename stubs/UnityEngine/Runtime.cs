// Stand-in for Unity's runtime services (Time, Input, Camera, Screen, Application, Debug, Resources,
// assets, renderers, colliders, audio): headless, nothing is drawn or played. Not the real engine.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public static class Time
    {
        public const float FRAME_STEP = 1f / 60f;
        public static float timeScale = 1;
        public static float time;
        /// <summary>
        /// Unity measures deltaTime from the real time between frames, but this stub always gives a
        /// fixed 1/60 s step times timeScale (0.5 gives 1/120). Unlike Unity's read-only Time.time,
        /// time is a plain field here.
        /// </summary>
        public static float deltaTime { get { return FRAME_STEP * timeScale; } }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    // The host sets the mouse button and touches for the next frame; they last one frame.
    public static class Input
    {
        private static bool s_bMouseDown;
        private static bool s_bMouseUp;
        private static Touch[] s_aTouches = new Touch[0];

        /// <summary>
        /// Only button 0 is ever reported pressed or released in this stub, while Unity also
        /// reports the right and middle buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int iButton) { return iButton == 0 && s_bMouseDown; }
        public static bool GetMouseButtonUp(int iButton) { return iButton == 0 && s_bMouseUp; }
        public static int touchCount { get { return s_aTouches.Length; } }
        public static Touch GetTouch(int iIndex) { return s_aTouches[iIndex]; }

        public static void SetMouse(bool bDown, bool bUp)
        {
            s_bMouseDown = bDown;
            s_bMouseUp = bUp;
        }

        public static void SetTouches(params Touch[] aTouches)
        {
            s_aTouches = aTouches;
        }

        internal static void endFrame()
        {
            reset();
        }

        internal static void reset()
        {
            s_bMouseDown = false;
            s_bMouseUp = false;
            s_aTouches = new Touch[0];
        }
    }

    public enum ScreenOrientation { Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, Landscape = 3, LandscapeRight = 4, AutoRotation = 5 }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
        public static float dpi = 320;
        public static ScreenOrientation orientation = ScreenOrientation.Landscape;
    }

    // An orthographic camera of size 5 at the origin: the screen's height is 10 world units.
    public class Camera
    {
        private static readonly Camera s_oMain = new Camera();
        public static Camera main { get { return s_oMain; } }
        public float orthographicSize = 5;

        public Vector3 ScreenToWorldPoint(Vector3 pScreen)
        {
            float fUnitsPerPixel = orthographicSize * 2 / Screen.height;
            return new Vector3((pScreen.x - Screen.width / 2f) * fUnitsPerPixel, (pScreen.y - Screen.height / 2f) * fUnitsPerPixel, pScreen.z);
        }
    }

    public enum SystemLanguage { Afrikaans, Arabic, Chinese, Czech, Danish, Dutch, English, Finnish, French, German, Greek, Hungarian, Italian, Japanese, Korean, Norwegian, Polish, Portuguese, Romanian, Russian, Spanish, Swedish, Turkish, Ukrainian, Unknown }

    public static class Application
    {
        public static int targetFrameRate = -1;

        // From the machine's UI culture (LANG), as the device's language.
        public static SystemLanguage systemLanguage
        {
            get
            {
                CultureInfo oCulture = CultureInfo.CurrentUICulture;
                while (!oCulture.IsNeutralCulture && !oCulture.Equals(CultureInfo.InvariantCulture)) oCulture = oCulture.Parent;
                SystemLanguage eLanguage;
                if (Enum.TryParse(oCulture.EnglishName, out eLanguage)) return eLanguage;
                return SystemLanguage.Unknown;
            }
        }
    }

    public static class Debug
    {
        public static void Log(object oMessage) { Console.Error.WriteLine(oMessage); }
        public static void LogError(object oMessage) { Console.Error.WriteLine("error: " + oMessage); }
    }

    // Blank placeholder assets: missing art is a blank placeholder named after its path's last part.
    public class Sprite : Object { }
    public class Material : Object
    {
        public Shader shader;
        public Material(Shader oShader)
        {
            shader = oShader;
            name = oShader == null ? "" : oShader.name;
        }
        public Material() { }
    }
    public class Shader : Object
    {
        /// <summary>
        /// Unity's Shader.Find returns null for an unknown shader name, but this stub always
        /// returns a new shader carrying the name.
        /// </summary>
        public static Shader Find(string szName)
        {
            Shader oShader = new Shader();
            oShader.name = szName;
            return oShader;
        }
    }
    public class Font : Object { }
    public class AudioClip : Object { }

    public static class Resources
    {
        private static readonly Dictionary<string, Type> s_aFolderTypes = new Dictionary<string, Type>
        {
            { "sprites", typeof(Sprite) }, { "shaders", typeof(Material) }, { "fonts", typeof(Font) }, { "sounds", typeof(AudioClip) }
        };

        /// <summary>
        /// Unity's Resources.Load returns null when no asset exists at the path, but this stub
        /// never does. It always makes a blank object of the type picked from the path's first
        /// folder.
        /// </summary>
        public static Object Load(string szPath)
        {
            if (szPath.StartsWith("prefab/")) return Load(szPath, typeof(GameObject));
            string szFolder = szPath.Split('/')[0];
            return Load(szPath, s_aFolderTypes.ContainsKey(szFolder) ? s_aFolderTypes[szFolder] : typeof(Sprite));
        }

        public static Object Load(string szPath, Type oType)
        {
            string szName = szPath.Substring(szPath.LastIndexOf('/') + 1);
            if (oType == typeof(GameObject)) return new GameObject(szName, false);
            Object oAsset = (Object)Activator.CreateInstance(oType);
            oAsset.name = szName;
            return oAsset;
        }
    }

    public class Renderer : Component
    {
        public Material material = new Material(Shader.Find("Sprites/Default"));
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Collider2D : Behaviour { }
    public class BoxCollider2D : Collider2D { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;

        // Nothing is heard: a sound is played in silence.
        public void Play() { }
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
        public Font font;
        public TextAnchor alignment;
    }

    public class Outline : Behaviour
    {
        public Color effectColor = Color.black;
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static event Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;

        // Takes effect at the end of the frame.
        public static void LoadScene(string szName)
        {
            StandIn.Engine.requestScene(szName);
        }

        internal static void raiseLoaded(string szName)
        {
            if (sceneLoaded != null) sceneLoaded(new Scene { name = szName }, LoadSceneMode.Single);
        }

        internal static void reset()
        {
            sceneLoaded = null;
        }
    }
}
