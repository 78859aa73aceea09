/*
 * Starts play from the name screen once a name has been entered. It saves the name, sends a
 * request to the attempt-submission address, and moves the camera while it fades the running
 * music. Two seconds after the request finishes, it loads scene 5 and swaps in a fresh music
 * object.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PlayButton : MonoBehaviour
{
    public Transform music;
    public Transform camerafocus;
    public bool transition;
    public string submitattemptURL;

    public PlayButton()
    {
        transition = false;
        submitattemptURL = "http://scores.example/cosmicube/submitattempt.php";
        return;
    }

    public void Update()
    {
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
            // Lowers the volume by 0.005 on every frame of the transition, which at 60 frames per
            // second is 0.3 per second.
            GameObject.Find("MMMusic(Clone)").audio.volume = GameObject.Find("MMMusic(Clone)").audio.volume - 0.005f;
        }
    }

    public IEnumerator OnClick()
    {
        // An empty name does nothing, so no transition or request starts.
        if (GameObject.Find("Name").GetComponent<EnterName>().Name != string.Empty)
        {
            PlayerPrefs.SetString("Name", GameObject.Find("Name").GetComponent<EnterName>().Name);
            transition = true;
            WWW submitRequest = new WWW(submitattemptURL);
            yield return submitRequest;
            yield return new WaitForSeconds(2f);
            Application.LoadLevel(5);
            UnityEngine.Object.Destroy(GameObject.Find("MMMusic(Clone)").gameObject);
            UnityEngine.Object.Instantiate(music);
        }
    }

    public void Main()
    {
        return;
    }
}
