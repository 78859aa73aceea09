/*
 * After a click on the start button, moves the camera for two seconds and then either continues a
 * saved game or starts a new one. It fades and replaces the music only when continuing.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class StartButton : MonoBehaviour
{
    public Transform music;
    public Transform camerafocus;
    public bool transition;

    public StartButton()
    {
        transition = false;
        return;
    }

    public IEnumerator OnClick()
    {
        transition = true;
        yield return new WaitForSeconds(2f);
        // A save counts as in progress when its level is past 5 or its lives differ from 5. For
        // example, level 12 with 3 lives loads scene 12, while the fresh state of level 4 with 5
        // lives falls to the new-game branch.
        if (PlayerPrefs.GetInt("Level Accessed") > 5 || PlayerPrefs.GetInt("Lives") != 5)
        {
            Application.LoadLevel(PlayerPrefs.GetInt("Level Accessed"));
            UnityEngine.Object.Destroy(GameObject.Find("MMMusic(Clone)").gameObject);
            UnityEngine.Object.Instantiate(music);
        }
        else
        {
            PlayerPrefs.SetInt("Lives", 5);
            PlayerPrefs.SetInt("Level Accessed", 5);
            PlayerPrefs.SetInt("Score", 0);
            Application.LoadLevel(4);
        }
    }

    public void Update()
    {
        print(PlayerPrefs.GetInt("Level Accessed") + " " + PlayerPrefs.GetInt("Lives"));
        if (transition)
        {
            float offset = camerafocus.transform.position.z + 0.25f;
            Vector3 position = camerafocus.transform.position;
            position.z = offset;
            camerafocus.transform.position = position;
            offset = camerafocus.transform.position.y + 0.25f;
            position = camerafocus.transform.position;
            position.y = offset;
            camerafocus.transform.position = position;
            // This is the same test as in OnClick, so the music fades only on the branch that
            // destroys and replaces it.
            if (PlayerPrefs.GetInt("Level Accessed") > 5 || PlayerPrefs.GetInt("Lives") != 5)
            {
                GameObject.Find("MMMusic(Clone)").audio.volume = GameObject.Find("MMMusic(Clone)").audio.volume - 0.005f;
            }
        }
    }

    public void Main()
    {
        return;
    }
}
