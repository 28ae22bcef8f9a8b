/*
 * Every 60 seconds, swaps this object's sprite for a random map.
 */
using UnityEngine;

public class MapControl: MonoBehaviour {
	void Start() {
		Invoke("ChangeMap", 60f);
	}

	void ChangeMap() {
		GetComponent<SpriteRenderer>().sprite = SpriteContainer.RandomMap;
		Invoke("ChangeMap", 60f);
	}
}
