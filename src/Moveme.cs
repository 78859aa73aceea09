/*
 * Keeps this object trailing a target from behind and above, easing its position and rotation
 * toward that spot each frame. It hides its renderer while the target's rigidbody spins at 1
 * radian per second or faster, and shows it again once that spin has stayed slower for over 3
 * seconds, or whenever 10 or more seconds of game time have passed.
 */
using System;
using UnityEngine;

[Serializable]
public class Moveme : MonoBehaviour
{
    public Transform target;
    public float distance;
    public float height;
    public float damping;
    public bool smoothRotation;
    public float rotationDamping;
    public float counter;

    public Moveme()
    {
        distance = 3f;
        height = 3f;
        damping = 5f;
        smoothRotation = true;
        rotationDamping = 10f;
        counter = 0f;
        return;
    }

    public void Update()
    {
        // The offset is in the target's local space, so with the defaults the spot is 3 up and 3
        // behind along the target's forward axis.
        Vector3 wantedPosition = target.TransformPoint(0f, height, distance * -1);
        transform.position = Vector3.Lerp(transform.position, wantedPosition, Time.deltaTime * damping);
        if (smoothRotation)
        {
            Quaternion wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
            transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
        }
        else
        {
            transform.LookAt(target, target.up);
        }
        if (target.rigidbody.angularVelocity.magnitude < 1)
        {
            counter += 1 * Time.deltaTime;
            if (counter > 3)
            {
                renderer.enabled = true;
            }
        }
        else
        {
            renderer.enabled = false;
            counter = 0;
        }
        if (Time.time >= 10f)
        {
            renderer.enabled = true;
        }
    }

    public void Main()
    {
        return;
    }
}
