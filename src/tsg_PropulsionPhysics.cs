using UnityEngine;

public class tsg_PropulsionPhysics : MonoBehaviour {
	public Rigidbody body;
	public Transform target;

	// Gives the body the velocity that brings it onto the target after that many seconds under gravity.
	public void tir(float seconds) {
		body.velocity = (target.position - body.transform.position) / seconds - Physics.gravity * (seconds / 2);
	}
}
