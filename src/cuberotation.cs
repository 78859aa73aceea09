/*
 * Moves the cube from player input every frame by pushing its rigidbody at points away from its
 * centre, so it turns rather than just shifts.
 */
using System;
using UnityEngine;

[Serializable]
public class cuberotation : MonoBehaviour
{
	public int force;

	public cuberotation()
	{
		force = 500;
	}

	public void Update()
	{
		rigidbody.AddForceAtPosition(new Vector3(Input.GetAxis("Horizontal") * force, 0, Input.GetAxis("Vertical") * force), new Vector3(transform.position.x, transform.position.y + 4, transform.position.z));
		// A push along z at 4 units along x turns the cube about its y axis. Unlike the tilt
		// force, this one is scaled by frame time.
		rigidbody.AddForceAtPosition(new Vector3(0, 0, Input.GetAxis("Rotation") * (force * Time.deltaTime * 50)), new Vector3(transform.position.x + 4, transform.position.y, transform.position.z));
	}
}
