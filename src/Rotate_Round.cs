using UnityEngine;

// Marks a "2" or "5" object that circles the goat; clrpolice removes these.
public class Rotate_Round : MonoBehaviour
{
}
