// Stand-in for VehicleControl of the vehicle kit, the car's driving script: the script only switches it back on.
using UnityEngine;

public class VehicleControl : MonoBehaviour
{
}
