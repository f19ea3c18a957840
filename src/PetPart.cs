/*
 * Holds references for one pet: its object, animator, destination and water effect.
 */
using UnityEngine;
using System . Collections ;

public class PetPart
{
	public GameObject Char;
	public Animator AC;
	public Vector3 Destination;
	public Transform WaterEffect;
}
