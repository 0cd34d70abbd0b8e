// Plays Unity's part: builds the level scene, starts it and clicks the buttons that its arguments name.
using System.Reflection;

using UnityEngine;

using UnityEngine.SceneManagement;

using UnityEngine.UI;

public static class Program {

    public static UIManager ui;

    /// <summary>
    /// The static constructor runs before Main, so LoadScene is already subscribed when Main loads
    /// scene 1.
    /// </summary>
    static Program () {

        SceneManager.sceneLoaded += LoadScene;

    }

    static void LoadScene (int index) {

        Debug.Log ("Scene " + index);

        if (index != 1) {

            return;

        }

        GameObject level = new GameObject { name = "level" };

        GameManager gameManager = level.AddComponent<GameManager> ();

        // The ball starts inactive so that activating it shows in activeSelf and in the log.
        gameManager.balls = new GameObject[] { new GameObject { name = "ball", activeSelf = false } };

        AudioManager audioManager = level.AddComponent<AudioManager> ();

        audioManager.musicSource = new GameObject { name = "music" }.AddComponent<AudioSource> ();

        audioManager.soundSource = new GameObject { name = "sound" }.AddComponent<AudioSource> ();

        audioManager.clickClip = new AudioClip { name = "click" };

        audioManager.levelCompleteClip = new AudioClip { name = "level complete" };

        level.AddComponent<AdmobReq> ();

        ui = level.AddComponent<UIManager> ();

        // Fills each public instance field that UIManager declares itself: a Sprite gets a Sprite
        // with the field's name, a GameObject gets the object of a new Image, bool fields stay
        // unset, and any other type gets that component on a holder with the field's name.
        foreach (FieldInfo field in typeof (UIManager).GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {

            GameObject holder = new GameObject { name = field.Name };

            if (field.FieldType == typeof (Sprite)) {

                field.SetValue (ui, new Sprite { name = field.Name });

            } else if (field.FieldType == typeof (GameObject)) {

                field.SetValue (ui, holder.AddComponent<Image> ().gameObject);

            } else if (field.FieldType != typeof (bool)) {

                field.SetValue (ui, holder.AddComponent (field.FieldType));

            }

        }

        // Both managers run Awake before the UI does, so their static instances are set when
        // UIManager's Awake and Start run.
        gameManager.SendMessage ("Awake");

        audioManager.SendMessage ("Awake");

        ui.SendMessage ("Awake");

        ui.SendMessage ("Start");

    }

    public static void Main (string[] args) {

        SceneManager.LoadScene (1);

        foreach (string arg in args) {

            Debug.Log ("> " + arg);

            string[] parts = arg.Split ('=');

            // "SetInkProgress=0.25" calls SetInkProgress with the float 0.25; a bare name passes
            // null, so the method is invoked without arguments.
            ui.SendMessage (parts[0], parts.Length > 1 ? new object[] { float.Parse (parts[1]) } : null);

        }

    }

}
