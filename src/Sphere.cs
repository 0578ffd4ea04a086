using UnityEngine;

// The ball's script.
public class Sphere : MonoBehaviour {
	public GameObject owner;
	public bool bPassButton;
}
