using UnityEngine;
using System.Collections;

public class Welcome : MonoBehaviour {
	
	/// <summary>
	/// Waits 1.5 seconds, shows "Go!" for one second, then destroys its object.
	/// </summary>
	IEnumerator Start () {
		yield return new WaitForSeconds(1.5f);
		GetComponent<TextMesh>().text = "Go!";
		yield return new WaitForSeconds(1f);
		Destroy(gameObject);
	}
}
