using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Back button on the about screen: pans the camera focus away, then loads scene 1 after two seconds.
/// </summary>
[Serializable]
public class AboutBackButton : MonoBehaviour
{
    public Transform camerafocus;
    public bool transition;

    public AboutBackButton()
    {
        transition = false;
        return;
    }

    public IEnumerator OnClick()
    {
        transition = true;
        yield return new WaitForSeconds(2f);
        Application.LoadLevel(1);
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
        }
    }

    public void Main()
    {
        return;
    }
}
