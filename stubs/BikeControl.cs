// Stand-in for BikeControl of the vehicle kit, the bike's riding script: the script checks for it and switches it back on.
using UnityEngine;

public class BikeControl : MonoBehaviour
{
}
