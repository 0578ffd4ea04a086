/*
 * Holds a match state and two arrays of player objects, set from outside.
 */
using UnityEngine;

public class InGameState_Script : MonoBehaviour {

	public enum InGameState {
		PLAYING,
		THROW_IN_CHASING,
		CORNER_CHASING
	}

	public InGameState state;
	public GameObject[] players;
	public GameObject[] oponents;
}
