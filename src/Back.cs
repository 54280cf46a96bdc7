using UnityEngine;

/// <summary>
/// no tells which screen is showing; the scripts set it and LevelManager switches this off while a
/// level loads.
/// </summary>
public class Back : MonoBehaviour {

	public static int no;
}
