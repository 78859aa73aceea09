/*
 * Resets saved progress to level 5, 5 lives and score 0, but only when a saved level exists and
 * either that level is past 5 or the lives differ from 5. Otherwise the click changes nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class RestartButton : MonoBehaviour
{
    public Transform music;
    public Transform camerafocus;
    public bool transition;
    public Transform tcamera;

    public RestartButton()
    {
        transition = false;
        return;
    }

    public void OnClick()
    {
        if (PlayerPrefs.HasKey("Level Accessed"))
        {
            if (PlayerPrefs.GetInt("Level Accessed") > 5 || PlayerPrefs.GetInt("Lives") != 5)
            {
                PlayerPrefs.SetInt("Lives", 5);
                PlayerPrefs.SetInt("Level Accessed", 5);
                PlayerPrefs.SetInt("Score", 0);
            }
        }
        return;
    }

    public void Main()
    {
        return;
    }
}
