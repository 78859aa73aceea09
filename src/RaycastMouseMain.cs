using System;
using UnityEngine;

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
        // Every button is cleared each frame, then the one under the pointer, if any, is lit, so
        // moving straight from one button to another collider leaves only that one lit.
        GameObject.Find("p_start").GetComponent<Target>().Untargetted();
        GameObject.Find("p_restart").GetComponent<Target>().Untargetted();
        GameObject.Find("p_help").GetComponent<Target>().Untargetted();
        GameObject.Find("p_hiscore").GetComponent<Target>().Untargetted();
        GameObject.Find("p_quit").GetComponent<Target>().Untargetted();
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit = new RaycastHit();
        if (Physics.Raycast(ray, out hit))
        {
            string hitName = hit.transform.name;
            // "p_music" has no label to light; Targetted only passes its click on, and the
            // clearing above leaves it out.
            if (hitName == "p_restart" || hitName == "p_start" || hitName == "p_hiscore" || hitName == "p_help" || hitName == "p_music" || hitName == "p_quit")
            {
                hit.transform.GetComponent<Target>().Targetted();
            }
        }
    }

    public void Main()
    {
        return;
    }
}
