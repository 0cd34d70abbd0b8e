/*
 * Runs the example Program with a stored level and button names, then checks the texts, button and
 * ball states, mutes, stored prefs and loaded scenes that UIManager leaves. PlayerPrefs,
 * Program.ui, the manager instances and the sceneLoaded subscribers are all static, so a test sees
 * whatever earlier tests stored or subscribed.
 */
using System.Collections.Generic;

using UnityEngine;

using UnityEngine.SceneManagement;

using Xunit;

public class UIManagerTests {

    /// <summary>
    /// Stores the level under CurrentLevel before Main loads scene 1, so the value is in place when
    /// UIManager's Awake and Start run.
    /// </summary>
    static void Run (int level, params string[] args) {

        PlayerPrefs.SetInt ("CurrentLevel", level);

        Program.Main (args);

    }

    [Fact]
    public void StartShowsLevelAudioAndPlayButtonByMode () {

        PlayerPrefs.SetInt ("Music", 1);

        Run (3);

        Assert.Equal ("LEVEL 3", Program.ui.levelText.text);

        Assert.True (AudioManager.Instance.musicSource.mute);

        Assert.True (Program.ui.playButton.activeSelf);

        // Changing the mode and then sending Start again reruns the setup on the same objects
        // without building a new scene.
        GameManager._instance._mode = 1;

        Program.ui.SendMessage ("Start");

        Assert.False (Program.ui.playButton.activeSelf);

    }

    [Fact]
    public void ActiveBallActivatesTheBallsOnlyOnce () {

        Run (1, "ActiveBall");

        GameObject ball = GameManager._instance.balls[0];

        Assert.True (ball.activeSelf);

        ball.SetActive (false);

        // Main has already sent ActiveBall once; this second call, made after the ball was turned
        // off, is expected to leave it inactive.
        Program.ui.ActiveBall ();

        Assert.False (ball.activeSelf);

    }

    [Fact]
    public void SetInkProgressFillsTheInkBar () {

        Run (1, "SetInkProgress=0.25");

        Assert.Equal (0.25f, Program.ui.inkImage.fillAmount);

    }

    [Fact]
    public void ShowGameOverHidesTheNextButton () {

        Run (1, "ShowGameOver");

        Assert.Equal ("GAME OVER", Program.ui.resultText.text);

        Assert.False (Program.ui.nextButton.activeSelf);

    }

    [Fact]
    public void ShowClearUnlocksTheNextLevelOfTheMode () {

        Run (4);

        GameManager._instance._mode = 2;

        Program.ui.ShowClear ();

        Assert.Equal ("LEVEL COMPLETE", Program.ui.resultText.text);

        Assert.Equal (1, PlayerPrefs.GetInt ("Level25"));

    }

    [Fact]
    public void BackReplayAndNextLoadTheirScenes () {

        List<int> loaded = new List<int> ();

        // This list subscribes after Program's own handler, so it records 1 from Main, then 0 for
        // Back and 1 for Replay; only index 1 rebuilds the level.
        SceneManager.sceneLoaded += loaded.Add;

        Run (6, "Back", "Replay");

        Assert.Equal (new int[] { 1, 0, 1 }, loaded);

        Assert.Equal ("LEVEL 6", Program.ui.levelText.text);

        Program.ui.Next ();

        Assert.Equal ("LEVEL 7", Program.ui.levelText.text);

    }

    [Fact]
    public void ToggleMusicAndSoundSwitchAndStore () {

        PlayerPrefs.SetInt ("Music", 0);

        PlayerPrefs.SetInt ("Sound", 0);

        Run (1, "ToggleMusic", "ToggleSound");

        Assert.True (AudioManager.Instance.musicSource.mute);

        Assert.Equal (1, PlayerPrefs.GetInt ("Sound"));

        Assert.Equal ("SoundOff", Program.ui.SoundSpr.sprite.name);

    }

}
