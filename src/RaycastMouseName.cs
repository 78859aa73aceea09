using System;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Name-screen hover highlighting for the play and back buttons.
/// </summary>
[Serializable]
public class RaycastMouseName : MonoBehaviour
{
    public RaycastMouseName()
    {
        return;
    }

    public void Update()
    {
        // Both are cleared each frame, then the one under the pointer, if any, is lit.
        UnityRuntimeServices.Invoke(GameObject.Find("p_play").GetComponent("Target"), "Untargetted", new object[0], typeof(MonoBehaviour));
        UnityRuntimeServices.Invoke(GameObject.Find("p_nameback").GetComponent("Target"), "Untargetted", new object[0], typeof(MonoBehaviour));
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit = new RaycastHit();
        if (Physics.Raycast(ray, out hit))
        {
            string hitName = hit.transform.name;
            if (hitName == "p_play" || hitName == "p_nameback")
            {
                UnityRuntimeServices.Invoke(hit.transform.GetComponent("Target"), "Targetted", new object[0], typeof(MonoBehaviour));
            }
        }
    }

    public void Main()
    {
        return;
    }
}
