using UnityEngine;
using UnityEngine.UI;

public class PanelManager : MonoBehaviour {
		
	void Awake () {
		
		int index = 0;
		for (int i = 0; i < transform.parent.childCount; i++) {
			if (transform == transform.parent.GetChild(i)) {
				index = i;
				break;
			}
		}
		
		// First level of this panel: sibling index times the first sibling's child count, e.g. 2 ×
		// 5 = 10.
		int currLevel = index * transform.parent.GetChild(0).childCount;
		
		
		for (int i = 0; i < transform.childCount; i++) {
			// Child 2 of each button holds the level number that LevelManager reads.
			transform.GetChild(i).GetChild(2).GetComponent<Text>().text = "" + (currLevel + i + 1);
		}
	}
}
