/*
 * Drives one shrew. At random intervals of 3 to 7 seconds, it gives the shrew a random sprite and
 * replays its Move animation. A single-finger tap that lands on the shrew's collider adds 10 to
 * the score, shows the hit marker and freezes Move for half a second.
 */
using UnityEngine;

public class ShrewControl: MonoBehaviour {

	SpriteRenderer sprite;
	SpriteRenderer hit;

	Camera shrewCamera{
		get{
			foreach(Camera camera in Camera.allCameras)
			{
				if(camera.name.Equals("Shrew Camera"))
				{
					return camera;
				}
			}

			return null;
		}
	}

	float invokeMin = 3f;
	float invokeMax = 7f;

	// Use this for initialization
	void Start () {
		// The true argument includes inactive children, so a hidden hit marker is still found.
		foreach(SpriteRenderer renderer in GetComponentsInChildren<SpriteRenderer>(true))
		{
			// A child whose sprite is named "hit" becomes the hit marker; if several other
			// children exist, the last one becomes the shrew.
			if(renderer.sprite.name.Equals("hit"))
			{
				hit = renderer;
			}
			else
			{
				sprite = renderer;
			}
		}
		Invoke("ShrewMove", Random.Range(invokeMin, invokeMax));
	}

	void ShrewMove() {
		sprite.sprite = SpriteContainer.RandomShrew;
		sprite.animation.Play("Move");

		Invoke("ShrewMove", Random.Range(invokeMin, invokeMax));

	}

	void OnHit() {
		NumControl.score += 10;

		hit.gameObject.SetActive(true);
		// Speed zero pauses Move in place until OnHitFinished sets it back to 1.
		sprite.animation["Move"].speed = 0;

		Invoke("OnHitFinished", 0.5f);
	}

	void OnHitFinished() {
		sprite.animation["Move"].speed = 1;
		hit.gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update () {
		// Only a single finger, as it lands, is tested, mapped through the camera named "Shrew Camera".
		if(Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Began)
		{
			Vector3 pos = shrewCamera.ScreenToWorldPoint(Input.GetTouch(0).position);
			Debug.Log(pos);

			Vector2 pos2D = new Vector2(pos.x, pos.y);

			// OverlapPoint returns a single collider at the point, so the tap counts only when
			// that collider is the shrew's.
			if(sprite.collider2D == Physics2D.OverlapPoint(pos2D))
			{
				OnHit();
			}
		}
	}
}
