using UnityEngine;

// The police car's chase. rotate is set when the goat head-butts the car.
public class polisechasescript : MonoBehaviour
{
	public bool rotate;
}
