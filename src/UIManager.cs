/*
 * Runs the in-level HUD and result panel: it shows the level number, ink fill and ball and star
 * counts, and swaps the play button to a pause sprite once balls are launched. Other scripts reach
 * it through the static _uiManager set in Awake, and it calls into GameManager._instance,
 * AudioManager.Instance and an AdmobReq found in the scene. Music and sound flags and level
 * progress persist in PlayerPrefs, and navigation reloads scene 1 or returns to scene 0.
 */
using System.Collections;

using UnityEngine;

using UnityEngine.UI;

using UnityEngine.SceneManagement;



public class UIManager : MonoBehaviour {

    public Image inkImage;

    /// <summary>
    /// Set in Awake, so it is ready before any Start in the scene reads it.
    /// </summary>
    public static UIManager _uiManager;

    public Animator _animator;

    public Text resultText, levelText, _ballText, _starText;

    public Sprite pauseSpr, musicOn, musicOff, SoundOn, SoundOff;

    public Image musicSpr, SoundSpr;

    public GameObject nextButton, playButton;

    /// <summary>
    /// Latches ActiveBall so GameManager.ActiveBalls runs once per scene load; it is reset only in
    /// Start.
    /// </summary>
    public bool isPlayingBall;

    void Awake () {

        _uiManager = this;

    }

    // Use this for initialization

    void Start () {

        int currentLevel = PlayerPrefs.GetInt ("CurrentLevel");

        isPlayingBall = false;

        levelText.text = "LEVEL " + currentLevel.ToString ();

        LoadSoundAndMusic ();

        // Mode 0 shows the play button; any other mode hides it.
        if (GameManager._instance._mode == 0) {

            playButton.SetActive (true);

        } else {

            playButton.SetActive (false);

        }

    }


    // Update is called once per frame

    void Update () {

    }


    public void ActiveBall () {

        if (!isPlayingBall) {

            isPlayingBall = true;

            playButton.GetComponent<Image> ().sprite = pauseSpr;

            GameManager._instance.ActiveBalls ();

        }

    }


    /// <summary>
    /// Image.fillAmount is clamped to 0–1, so a value of 0.25 fills a quarter of the bar.
    /// </summary>
    public void SetInkProgress (float _ink) {

        inkImage.fillAmount = _ink;

    }


    public void ShowGameOver () {

        StartCoroutine (ShowGameOverIE ());

    }


    public IEnumerator ShowGameOverIE () {

        // Waits one second before filling in and animating the result panel.
        yield return new WaitForSeconds (1.0f);

        resultText.text = "GAME OVER";

        nextButton.SetActive (false);

        _ballText.text = "X" + GameManager._instance._ball.ToString ();

        _starText.text = "X" + GameManager._instance._star.ToString ();

        _animator.SetBool ("GameOver", true);

        // Looks up the AdmobReq in the scene on each call and requests an interstitial.
        GameObject.FindObjectOfType<AdmobReq> ().GetComponent<AdmobReq> ().ShowInterstitial ();

        StartCoroutine (ShowAds ());

    }


    public void ShowClear () {

        StartCoroutine (ShowClearIE ());

        AudioManager.Instance.PlayLevelComplete ();

    }


    public IEnumerator ShowClearIE () {

        yield return new WaitForSeconds (1.0f);

        resultText.text = "LEVEL COMPLETE";

        _ballText.text = "X" + GameManager._instance._ball.ToString ();

        _starText.text = "X" + GameManager._instance._star.ToString ();

        int currentLevel = PlayerPrefs.GetInt ("CurrentLevel");

        // The unlock key is "Level" + mode + next level, so mode 1 finishing level 4 writes
        // "Level15" = 1.
        PlayerPrefs.SetInt ("Level" + GameManager._instance._mode.ToString () + (currentLevel + 1).ToString (), 1);

        _animator.SetBool ("GameOver", true);

        StartCoroutine (ShowAds ());

        GameObject.FindObjectOfType<AdmobReq> ().GetComponent<AdmobReq> ().ShowInterstitial ();

    }


    public void Back () {

        AudioManager.Instance.PlayClickSound ();

        SceneManager.LoadScene (0);

    }


    public void Replay () {

        AudioManager.Instance.PlayClickSound ();

        SceneManager.LoadScene (1);

    }


    public void Next () {

        AudioManager.Instance.PlayClickSound ();

        int currentLevel = PlayerPrefs.GetInt ("CurrentLevel");

        // Advances CurrentLevel before reloading scene 1, whose Start reads it back into
        // levelText.
        PlayerPrefs.SetInt ("CurrentLevel", currentLevel + 1);

        SceneManager.LoadScene (1);

    }


    public void ToggleMusic () {

        int music = PlayerPrefs.GetInt ("Music");

        // Flips the stored flag. A stored 1 becomes 0 and shows musicOn. Otherwise 1 is stored and
        // musicOff is shown, matching the mapping LoadSoundAndMusic applies at start.
        if (music == 1) {

            AudioManager.Instance.ToggleMusic (1);

            PlayerPrefs.SetInt ("Music", 0);

            musicSpr.sprite = musicOn;

        } else {

            AudioManager.Instance.ToggleMusic (0);

            PlayerPrefs.SetInt ("Music", 1);

            musicSpr.sprite = musicOff;

        }

    }


    public void ToggleSound () {

        int sound = PlayerPrefs.GetInt ("Sound");

        if (sound == 1) {

            AudioManager.Instance.ToggleSound (1);

            PlayerPrefs.SetInt ("Sound", 0);

            SoundSpr.sprite = SoundOn;

        } else {

            AudioManager.Instance.ToggleSound (0);

            PlayerPrefs.SetInt ("Sound", 1);

            SoundSpr.sprite = SoundOff;

        }

    }


    void LoadSoundAndMusic () {

        // GetInt returns 0 for a missing key, so a first run takes the else branch with the
        // musicOn sprite.
        int music = PlayerPrefs.GetInt ("Music");

        if (music == 1) {

            AudioManager.Instance.ToggleMusic (0);

            musicSpr.sprite = musicOff;

        } else {

            AudioManager.Instance.ToggleMusic (1);

            musicSpr.sprite = musicOn;

        }



        // Sound follows the same 1-means-SoundOff mapping as music.
        int sound = PlayerPrefs.GetInt ("Sound");

        if (sound == 1) {

            AudioManager.Instance.ToggleSound (0);

            SoundSpr.sprite = SoundOff;

        } else {

            AudioManager.Instance.ToggleSound (1);

            SoundSpr.sprite = SoundOn;

        }

    }


    /// <summary>
    /// Finishes after a half-second wait; callers start it without yielding on it.
    /// </summary>
    IEnumerator ShowAds () {

        yield return new WaitForSeconds (0.5f);

    }

}
