/*
 * On a standalone build the quit button exits the program. On a browser web-player build it opens
 * a site chosen by the address the player was loaded from.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class QuitButton : MonoBehaviour
{
    public UnityScript.Lang.Array URLs;

    public QuitButton()
    {
        URLs = new UnityScript.Lang.Array();
        return;
    }

    public void OnClick()
    {
        if (Application.platform != RuntimePlatform.WindowsWebPlayer && Application.platform != RuntimePlatform.OSXWebPlayer)
        {
            Application.Quit();
        }
        else
        {
            // Each of the three URLs entries is compared in turn with the address the player was
            // loaded from, and a match opens the page paired with it. An address that matches none
            // leaves the click with no effect.
            if (Application.absoluteURL == (string) URLs[0])
            {
                Application.OpenURL("http://www.gamejolt.com/");
            }
            if (Application.absoluteURL == (string) URLs[1])
            {
                Application.OpenURL("http://www.wooglie.com/");
            }
            if (Application.absoluteURL == (string) URLs[2])
            {
                Application.OpenURL("http://www.crudepixel.com/en/indie-games/");
            }
        }
        return;
    }

    public void Main()
    {
        URLs[0] = "http://gamejolt.com/data/games/1777/files/Cosmicube.unity3d";
        URLs[1] = "http://www.wooglie.com/content/180.unity3d";
        URLs[2] = "http://www.crudepixel.com/unity/Cosmicube.unity3d";
        return;
    }
}
