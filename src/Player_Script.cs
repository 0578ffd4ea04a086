/*
 * Holds one per-player flag, temporallyUnselectable, that other code sets and reads.
 */
using UnityEngine;

public class Player_Script : MonoBehaviour {
	public bool temporallyUnselectable;
}
