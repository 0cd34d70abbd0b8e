// A plain stand-in for the Unity engine: only what this project calls. It draws nothing and has no
// frames; a coroutine runs to its end at once and the UI logs what it would show.
using System;

using System.Collections;

using System.Collections.Generic;

using System.Linq;

using System.Reflection;

namespace UnityEngine {

    public class Object {

        protected static List<Object> objects = new List<Object> ();

        public string name;

        public Object () { objects.Add (this); }

        public static T FindObjectOfType<T> () where T : Object { return objects.OfType<T> ().LastOrDefault (); }

    }

    public class Component : Object {

        public GameObject gameObject;

        public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }

        public void SendMessage (string methodName, params object[] value) {

            // Unity calls the method on every MonoBehaviour of the game object with at most one
            // argument; this stub calls it only on this component, with any number of arguments.
            GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke (this, value);

        }

    }

    public class MonoBehaviour : Component {

        public void StartCoroutine (IEnumerator routine) { while (routine.MoveNext ()) { } }

    }

    public class WaitForSeconds {

        public WaitForSeconds (float seconds) { }

    }

    public class GameObject : Object {

        public bool activeSelf = true;

        public void SetActive (bool value) {

            activeSelf = value;

            Debug.Log (name + " active: " + value);

        }

        public Component AddComponent (Type componentType) {

            Component component = (Component) Activator.CreateInstance (componentType);

            component.gameObject = this;

            component.name = name;

            return component;

        }

        public T AddComponent<T> () where T : Component { return (T) AddComponent (typeof (T)); }

        public T GetComponent<T> () where T : Component { return objects.OfType<T> ().FirstOrDefault (c => c.gameObject == this); }

    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Component {

        public bool mute;

        public void PlayOneShot (AudioClip clip) {

            if (!mute) {

                Debug.Log ("Plays " + clip.name);

            }

        }

    }

    public class Animator : Component {

        public void SetBool (string name, bool value) { Debug.Log (name + ": " + value); }

    }

    public static class PlayerPrefs {

        static Dictionary<string, int> ints = new Dictionary<string, int> ();

        /// <summary>
        /// Values are kept only in memory, whereas Unity's PlayerPrefs persist them to disk.
        /// </summary>
        public static int GetInt (string key) { return ints.GetValueOrDefault (key); }

        public static void SetInt (string key, int value) { ints[key] = value; }

    }

    public static class Debug {

        public static void Log (object message) { Console.WriteLine (message); }

    }

}

namespace UnityEngine.UI {

    public class Image : Component {

        public Sprite sprite { get; set { field = value; Debug.Log (name + ": " + value.name); } }

        public float fillAmount { get; set { field = Math.Clamp (value, 0, 1); Debug.Log (name + ": " + field); } } = 1;

    }

    public class Text : Component {

        public string text { get; set { field = value; Debug.Log (name + ": " + value); } }

    }

}

namespace UnityEngine.SceneManagement {

    public static class SceneManager {

        public static event Action<int> sceneLoaded;

        /// <summary>
        /// Raises sceneLoaded during the call; Unity finishes loading the scene in the next frame.
        /// </summary>
        public static void LoadScene (int sceneBuildIndex) { sceneLoaded (sceneBuildIndex); }

    }

}
