using UnityEngine;

public class SoundManager : MonoBehaviour {

    //This script plays the game's sounds. All its AudioSources sit on its own GameObject.

    public static SoundManager Instance;
    public AudioClip click;
    public AudioClip sparkles;
    public AudioClip congratulationsPopup;
    /// <summary>
    /// Plays the one-shot clips.
    /// </summary>
    public AudioSource oneShotSource;
    /// <summary>
    /// Loop sounds of the tools.
    /// </summary>
    public AudioSource brush;
    public AudioSource bubbles;
    public AudioSource shower;
    public AudioSource blower;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // Same exact comparison as MenuButtons.Start, so the icon and the sound agree.
        if (GameManager.Instance.gameStats.IsSoundOn == "False")
        {
            MuteSounds();
        }
    }

    public void Play_OneShot(AudioClip clip)
    {
        oneShotSource.PlayOneShot(clip);
    }

    public void MuteSounds()
    {
        foreach (AudioSource source in GetComponents<AudioSource>())
        {
            source.mute = true;
        }
    }

    public void UnMuteSounds()
    {
        foreach (AudioSource source in GetComponents<AudioSource>())
        {
            source.mute = false;
        }
    }
}
