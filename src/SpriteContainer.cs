/*
 * Holds shrew and map sprite lists set in the inspector. Static properties return a random entry
 * from either list, using the last instance to run Awake, or null if no instance exists.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpriteContainer : MonoBehaviour {
	public List<Sprite> shrewList;
	public List<Sprite> mapList;

	static SpriteContainer mInstance= null;

	void Awake() {
		mInstance = this;
	}

	void OnDestory() {
		mInstance = null;
	}

	static public Sprite RandomShrew {
		get {
			if(mInstance != null)
			{
				return mInstance.shrewList[Random.Range(0, mInstance.shrewList.Count)];
			}

			return null;
		}
	}

	static public Sprite RandomMap {
		get {
			if(mInstance != null)
			{
				return mInstance.mapList[Random.Range(0, mInstance.mapList.Count)];
			}
			
			return null;
		}
	}
}
