/*
 * Hides the reset label with empty text only while the save matches the fresh state of level 4
 * with 5 lives, and shows "Reset" otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class Restarttext : MonoBehaviour
{
    public Restarttext()
    {
        return;
    }

    public void Update()
    {
        if (PlayerPrefs.GetInt("Level Accessed") == 4 && PlayerPrefs.GetInt("Lives") == 5)
        {
            GetComponent<TextMesh>().text = string.Empty;
        }
        else
        {
            GetComponent<TextMesh>().text = "Reset";
        }
    }

    public void Main()
    {
        return;
    }
}
