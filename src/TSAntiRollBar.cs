/*
 * Each physics step sets equal and opposite anti-roll forces on two wheels from their compression
 * difference, e.g. (0.3 − 0.1) × 6000 = 1200 and −1200.
 */
using UnityEngine;

public class TSAntiRollBar : MonoBehaviour
{
	public TSSimpleCar_Wheel wheel1;

	public TSSimpleCar_Wheel wheel2;

	public float coefficient = 6000f;

	private void FixedUpdate()
	{
		float force = (wheel1.compression - wheel2.compression) * coefficient;
		wheel1.AntiRollBarForce = force;
		wheel2.AntiRollBarForce = -force;
	}
}
