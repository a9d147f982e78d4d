// Stand-in for CFInput, the input class of the touch-controls package: a key reads as down while the host holds it.
using UnityEngine;

public static class CFInput
{
	public static bool GetKey(KeyCode key)
	{
		return PlayerLoop.held.Contains(key);
	}
}
