using UnityEngine;

public class MapManager : MonoBehaviour {

	/// <summary>
	/// The current map; LevelManager.Next moves to the next one after level 15.
	/// </summary>
	public static int index;
	/// <summary>
	/// Opens every level.
	/// </summary>
	public static bool allow;
}
