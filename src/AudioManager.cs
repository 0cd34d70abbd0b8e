/*
 * Keeps the music and sound sources and their clips, plays the click and level-complete clips once
 * on the sound source, and mutes either source when its toggle gets zero. Awake sets Instance.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

    public static AudioManager Instance;

    public AudioSource musicSource, soundSource;

    public AudioClip clickClip, levelCompleteClip;

    void Awake () {

        Instance = this;

    }

    public void PlayClickSound () {

        soundSource.PlayOneShot (clickClip);

    }

    public void PlayLevelComplete () {

        soundSource.PlayOneShot (levelCompleteClip);

    }

    public void ToggleMusic (int on) {

        musicSource.mute = on == 0;

    }

    public void ToggleSound (int on) {

        soundSource.mute = on == 0;

    }

}
