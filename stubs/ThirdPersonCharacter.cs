// Stand-in for ThirdPersonCharacter, Unity's standard character script: the script only switches it off.
using UnityEngine;

public class ThirdPersonCharacter : MonoBehaviour
{
}
