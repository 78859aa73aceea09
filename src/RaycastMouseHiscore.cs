using System;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Highlights the high-score back button while the mouse ray hits it.
/// </summary>
[Serializable]
public class RaycastMouseHiscore : MonoBehaviour
{
    public RaycastMouseHiscore()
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
            if (hitName == "p_hiscoreback")
            {
                UnityRuntimeServices.Invoke(hit.transform.GetComponent("Target"), "Targetted", new object[0], typeof(MonoBehaviour));
            }
        }
        else
        {
            // Only a ray that hits nothing clears the highlight; other hits leave it as it is.
            UnityRuntimeServices.Invoke(GameObject.Find("p_hiscoreback").GetComponent("Target"), "Untargetted", new object[0], typeof(MonoBehaviour));
        }
    }

    public void Main()
    {
        return;
    }
}
