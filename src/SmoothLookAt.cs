/*
 * Turns this object toward a target after other objects have moved each frame. It also switches
 * between two camera angles by the saved Position value, which the C key toggles in scenes past 4.
 * In scenes 4 and below, holding Escape quits.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour
{
    public Transform target;
    public float damping;
    public bool smooth;

    public SmoothLookAt()
    {
        damping = 6f;
        smooth = true;
        return;
    }

    public void LateUpdate()
    {
        if (target != null)
        {
            if (smooth)
            {
                Quaternion wantedRotation = Quaternion.LookRotation(target.position - transform.position);
                // Slerp covers a fixed share of the remaining angle each frame: damping 6 at 60
                // frames per second gives 0.1, so each frame closes a tenth of the gap.
                transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, Time.deltaTime * damping);
            }
            else
            {
                transform.LookAt(target);
            }
        }
    }

    public IEnumerator Start()
    {
        if (rigidbody != null)
        {
            // Stops physics from spinning the object, so physics does not fight the rotation set
            // here.
            rigidbody.freezeRotation = true;
        }
        yield return new WaitForSeconds(1f);
        if (PlayerPrefs.GetInt("Position") == 2 && Application.loadedLevel > 4)
        {
            Change();
        }
    }

    public void Update()
    {
        if (Application.loadedLevel > 4 && Input.GetKeyUp(KeyCode.C))
        {
            // Any value other than 1, including an unset 0, switches to 1.
            if (PlayerPrefs.GetInt("Position") == 1)
            {
                PlayerPrefs.SetInt("Position", 2);
            }
            else
            {
                PlayerPrefs.SetInt("Position", 1);
            }
            Change();
        }
        if (Input.GetKey(KeyCode.Escape) && Application.loadedLevel <= 4)
        {
            Application.Quit();
        }
    }

    public void Change()
    {
        if (PlayerPrefs.GetInt("Position") == 2)
        {
            animation.CrossFade("Camera Adjust Above");
        }
        else
        {
            animation.CrossFade("Camera Adjust Side");
        }
    }

    public void Main()
    {
        return;
    }
}
