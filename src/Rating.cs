using UnityEngine;

/// <summary>
/// The stars of the level-complete screen: each child is one star image.
/// </summary>
public class Rating : MonoBehaviour {

	public void Show (int stars) {
		// The first stars children show and the rest hide.
		for (int i = 0; i < transform.childCount; i++) {
			transform.GetChild (i).gameObject.SetActive (i < stars);
		}
	}
}
