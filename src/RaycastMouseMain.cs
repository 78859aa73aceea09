using System;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Main-menu hover: highlights whichever listed button the mouse ray hits.
/// </summary>
[Serializable]
public class RaycastMouseMain : MonoBehaviour
{
    public RaycastMouseMain()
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
            // "p_music" can be highlighted here, but the clear-all branch below never unhighlights
            // it.
            if (hitName == "p_restart" || hitName == "p_start" || hitName == "p_hiscore" || hitName == "p_help" || hitName == "p_music" || hitName == "p_quit")
            {
                UnityRuntimeServices.Invoke(hit.transform.GetComponent("Target"), "Targetted", new object[0], typeof(MonoBehaviour));
            }
        }
        else
        {
            // Runs only when the ray hits nothing, so moving straight from one button to another
            // can leave both highlighted.
            UnityRuntimeServices.Invoke(GameObject.Find("p_start").GetComponent("Target"), "Untargetted", new object[0], typeof(MonoBehaviour));
            UnityRuntimeServices.Invoke(GameObject.Find("p_restart").GetComponent("Target"), "Untargetted", new object[0], typeof(MonoBehaviour));
            UnityRuntimeServices.Invoke(GameObject.Find("p_help").GetComponent("Target"), "Untargetted", new object[0], typeof(MonoBehaviour));
            UnityRuntimeServices.Invoke(GameObject.Find("p_hiscore").GetComponent("Target"), "Untargetted", new object[0], typeof(MonoBehaviour));
            UnityRuntimeServices.Invoke(GameObject.Find("p_quit").GetComponent("Target"), "Untargetted", new object[0], typeof(MonoBehaviour));
        }
    }

    public void Main()
    {
        return;
    }
}
