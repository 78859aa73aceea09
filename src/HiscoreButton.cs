/*
 * OnClick sets transition, after which each frame's Update raises the camera focus by 0.25 in both
 * y and z, and the coroutine loads level 3 once two simulated seconds pass. That is about 100
 * frames, moving the focus about 25 units in each direction.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// High-score button on the menu: pans the camera focus away, then loads scene 3 after two seconds.
/// </summary>
[Serializable]
public class HiscoreButton : MonoBehaviour
{
    public Transform camerafocus;
    public bool transition;

    public HiscoreButton()
    {
        transition = false;
        return;
    }

    public IEnumerator OnClick()
    {
        transition = true;
        yield return new WaitForSeconds(2f);
        Application.LoadLevel(3);
    }

    public void Update()
    {
        if (transition)
        {
            // camerafocus must be set before OnClick; Levels sets it to the level's CameraFocus.
            float offset = camerafocus.transform.position.z + 0.25f;
            Vector3 position = camerafocus.transform.position;
            position.z = offset;
            camerafocus.transform.position = position;
            offset = camerafocus.transform.position.y + 0.25f;
            position = camerafocus.transform.position;
            position.y = offset;
            camerafocus.transform.position = position;
        }
    }

    public void Main()
    {
        return;
    }
}
