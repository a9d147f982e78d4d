using UnityEngine;

// The goat's flying state and its camera, as the rope script reads them.
public class PlayerBehaviour : MonoBehaviour
{
	public bool flynow, flyend;
	public Transform cam;
	public CameraBehaviour cameraBehaviour;
}
