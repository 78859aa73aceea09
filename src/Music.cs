/*
 * Plays background music that alternates between two clips picked by scene index, and fades the
 * volume in or out by a saved on/off setting that the M key toggles. Start keeps the object alive
 * across scene loads and reads that setting. OnLevelWasLoaded moves the object to the new main
 * camera. Update eases the volume one step per frame and starts the next clip whenever nothing is
 * playing.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Music : MonoBehaviour
{
    public int playlist;
    public bool play;
    public UnityScript.Lang.Array clipname1;
    public UnityScript.Lang.Array clipname2;
    public UnityScript.Lang.Array clipname3;
    public UnityScript.Lang.Array clipname4;
    public UnityScript.Lang.Array clipname5;
    public AudioClip clip1;
    public AudioClip clip2;
    public AudioClip clip3;
    public AudioClip clip4;
    public AudioClip clip5;
    public AudioClip clip6;
    public AudioClip clip7;
    public AudioClip clip8;
    public AudioClip clip9;
    public AudioClip clip10;
    public UnityScript.Lang.Array tracks;

    public Music()
    {
        playlist = 0;
        play = false;
        clipname1 = new UnityScript.Lang.Array();
        clipname2 = new UnityScript.Lang.Array();
        clipname3 = new UnityScript.Lang.Array();
        clipname4 = new UnityScript.Lang.Array();
        clipname5 = new UnityScript.Lang.Array();
        tracks = new UnityScript.Lang.Array();
        return;
    }

    public void Start()
    {
        // Without this the object would be destroyed on each scene load, and the fade and the
        // playlist position would start over.
        UnityEngine.Object.DontDestroyOnLoad(this);
        // A first run has no key, so music defaults to on.
        if (!PlayerPrefs.HasKey("PlayMusic"))
        {
            PlayerPrefs.SetInt("PlayMusic", 1);
        }
        play = PlayerPrefs.GetInt("PlayMusic") == 1;
        // Rounding a value from 0 to 1 gives 0 or 1, and Update steps it once before the first
        // clip plays, so either slot can come first.
        playlist = (int) Mathf.Round(UnityEngine.Random.Range(0f, 1f));
        return;
    }

    public void OnLevelWasLoaded()
    {
        transform.position = GameObject.Find("Main Camera").transform.position;
        return;
    }

    public void RaiseSound()
    {
        // Adds 0.01 per call while the volume is under 0.3, and snaps to 0.3 once it reaches 0.25,
        // so 0.24 goes to 0.25 and then to 0.3.
        if (audio.volume < 0.3f)
        {
            audio.volume = audio.volume + 0.01f;
            if (audio.volume >= 0.25f)
            {
                audio.volume = 0.3f;
            }
        }
        return;
    }

    public void LowerSound()
    {
        // Mirrors RaiseSound by taking 0.01 per call and snapping to silence at 0.05 or below, so
        // 0.06 drops to about 0.05 and then goes to 0.
        if (audio.volume > 0f)
        {
            audio.volume = audio.volume - 0.01f;
            if (audio.volume <= 0.05f)
            {
                audio.volume = 0f;
            }
        }
        return;
    }

    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.LeftControl))
        {
            // Left Control jumps straight to scene 29 and records it as the saved level.
            Application.LoadLevel(29);
            PlayerPrefs.SetInt("Level Accessed", 29);
        }
        if (!play)
        {
            LowerSound();
        }
        if (play)
        {
            RaiseSound();
        }
        if (Input.GetKeyUp(KeyCode.M))
        {
            if (play)
            {
                PlayerPrefs.SetInt("PlayMusic", 0);
                play = false;
            }
            else
            {
                PlayerPrefs.SetInt("PlayMusic", 1);
                play = true;
            }
        }
        // Steps playlist through 0 and 1 so the two clips alternate, then fills both slots for the
        // scene's band: up to 8, 9 to 13, 14 to 18, 19 to 23, and above 23.
        if (!audio.isPlaying)
        {
            playlist += 1;
            if (playlist == 2)
            {
                playlist = 0;
            }
            if (Application.loadedLevel <= 8)
            {
                tracks[0] = clip1;
                tracks[1] = clip2;
            }
            else if (Application.loadedLevel <= 13)
            {
                tracks[0] = clip3;
                tracks[1] = clip4;
            }
            else if (Application.loadedLevel <= 18)
            {
                tracks[0] = clip5;
                tracks[1] = clip6;
            }
            else if (Application.loadedLevel <= 23)
            {
                tracks[0] = clip7;
                tracks[1] = clip8;
            }
            else
            {
                tracks[0] = clip9;
                tracks[1] = clip10;
            }
            // The array holds untyped values, so the entry is cast back to AudioClip.
            audio.clip = (AudioClip) tracks[playlist];
            audio.Play();
        }
    }

    public void Main()
    {
        // Gives each clipname array four title strings at indexes 0 to 3. They are separate from
        // the clips that Update picks.
        clipname1[0] = "Scaling the Fortress - Matt Wilson";
        clipname1[1] = "How to Kill a Man From Outer Space - Matt Wilson";
        clipname1[2] = "The Cops Are Here, And They've Brought Pizza - Matt Wilson";
        clipname1[3] = "Who Can Stop the Anime Killer - Mat Wilson";
        clipname2[0] = "Influenza - Fear of Dark";
        clipname2[1] = "All Of Your Teachers Are Just Jealous of You - Matt Wilson";
        clipname2[2] = "Tiny Tunes - FantomenK";
        clipname2[3] = "Virgin Birds - FantomenK";
        clipname3[0] = "Around Past - Teleidofusion";
        clipname3[1] = "Autumn Is Calling - Teleidofusion";
        clipname3[2] = "Colour Television - J. Arthur Keenes";
        clipname3[3] = "Stratocumulus Clouds - Malmen";
        clipname4[0] = "Get a Brain Morons! - Fear of Dark";
        clipname4[1] = "My Spectrum's on Fire! - Fear of Dark";
        clipname4[2] = "Summer Mood - Teleidofusion";
        clipname4[3] = "Surfing on a Sine Wave - Fear of Dark";
        clipname5[0] = "Simon Norberg - FantomenK";
        clipname5[1] = "Slayer Waves - FantomenK";
        clipname5[2] = "The Massacre - FantomenK";
        clipname5[3] = "Ultraman - Treyfrey";
        return;
    }
}
