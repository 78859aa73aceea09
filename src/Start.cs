using System;
using UnityEngine;

/// <summary>
/// First-run setup for the menu scene, plus spawning the music player.
/// </summary>
[Serializable]
public class Start : MonoBehaviour
{
    public Transform music;

    public Start()
    {
        return;
    }

    public void Awake()
    {
        // A saved -1 means no lives are left, so lives are restored to 5.
        if (PlayerPrefs.GetInt("Lives") == -1)
        {
            PlayerPrefs.SetInt("Lives", 5);
        }
        // An unset key reads as 0 and is treated as a new save at level 4 with 5 lives.
        if (PlayerPrefs.GetInt("Level Accessed") == 0)
        {
            PlayerPrefs.SetInt("Level Accessed", 4);
            PlayerPrefs.SetInt("Lives", 5);
        }
        if (GameObject.Find("MMMusic(Clone)") == null)
        {
            UnityEngine.Object.Instantiate(music);
        }
    }

    public void Main()
    {
        return;
    }
}
