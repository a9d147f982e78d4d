using UnityEngine;

// The follow camera's distance from the goat.
public class CameraBehaviour : MonoBehaviour
{
	public float maxDistance = 2;
}
