// Stand-in for the EnergyBar power bar: it keeps the value it shows.
using UnityEngine;

public class EnergyBar : MonoBehaviour {
	public float valueCurrent;
	public void SetValueCurrent(float value) { valueCurrent = value; }
}
