// Stand-in for CarComponents of the vehicle kit: the car's driver and whether it is driven.
using UnityEngine;

public class CarComponents : MonoBehaviour
{
	public GameObject driver;
	public bool driving;
}
