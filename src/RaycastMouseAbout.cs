using System;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Highlights the about-screen back button while the mouse ray hits it.
/// </summary>
[Serializable]
public class RaycastMouseAbout : MonoBehaviour
{
    public RaycastMouseAbout()
    {
        return;
    }

    public void Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit = new RaycastHit();
        if (Physics.Raycast(ray, out hit))
        {
            string hitName = hit.transform.name;
            if (hitName == "p_aboutback")
            {
                UnityRuntimeServices.Invoke(hit.transform.GetComponent("Target"), "Targetted", new object[0], typeof(MonoBehaviour));
            }
        }
        else
        {
            // A ray that hits nothing unhighlights the button; hitting some other object leaves
            // its state unchanged.
            UnityRuntimeServices.Invoke(GameObject.Find("p_aboutback").GetComponent("Target"), "Untargetted", new object[0], typeof(MonoBehaviour));
        }
    }

    public void Main()
    {
        return;
    }
}
