// Stand-in for BikeComponents of the vehicle kit: the bike's rider and whether it is ridden.
using UnityEngine;

public class BikeComponents : MonoBehaviour
{
	public GameObject driver;
	public bool driving;
}
