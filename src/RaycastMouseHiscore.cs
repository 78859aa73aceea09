/*
 * Lights the hiscore screen's back button while the mouse ray hits it, and clears the button when
 * the ray hits nothing. A hit on any other collider leaves the button as it was.
 */
using System;
using UnityEngine;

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
                hit.transform.GetComponent<Target>().Targetted();
            }
        }
        else
        {
            GameObject.Find("p_hiscoreback").GetComponent<Target>().Untargetted();
        }
    }

    public void Main()
    {
        return;
    }
}
