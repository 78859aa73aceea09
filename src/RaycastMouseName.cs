/*
 * Casts a ray from the main camera through the mouse each frame and highlights whichever of the
 * name screen's two buttons lies under it.
 */
using System;
using UnityEngine;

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
        GameObject.Find("p_play").GetComponent<Target>().Untargetted();
        GameObject.Find("p_nameback").GetComponent<Target>().Untargetted();
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit = new RaycastHit();
        if (Physics.Raycast(ray, out hit))
        {
            string hitName = hit.transform.name;
            // Hits on other colliders light nothing, so both buttons stay cleared by the lines
            // above.
            if (hitName == "p_play" || hitName == "p_nameback")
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
