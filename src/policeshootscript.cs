using UnityEngine;

// Marks a police officer who shoots at the goat; clrpolice removes these.
public class policeshootscript : MonoBehaviour
{
}
