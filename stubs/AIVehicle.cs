// Stand-in for AIVehicle of the vehicle kit: the AI driver's speed, and pull, set while the goat holds the vehicle.
using UnityEngine;

public class AIVehicle : MonoBehaviour
{
	public float forwardSpeed;
	public bool pull;
}
