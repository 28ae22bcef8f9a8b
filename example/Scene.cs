// An example host that does Unity's part: it builds in code what the missing scene held, and plays it
// from standard input: "X Y" touches that screen pixel for a frame (in a row, held), "S" lets S seconds go by.
using System;
using System.Linq;
using UnityEngine;

static class Scene {
	static Sprite Art(string name) => new Sprite { name = name };

	static void Main() {
		new GameObject("Shrew Camera").AddComponent<Camera>();
		var sprites = new GameObject("Sprites").AddComponent<SpriteContainer>();
		sprites.shrewList = new() { Art("Shrew A"), Art("Shrew B") };
		sprites.mapList = new() { Art("Map A"), Art("Map B") };
		var map = new GameObject("Map");
		map.AddComponent<SpriteRenderer>().sprite = Art("Map");
		map.AddComponent<MapControl>();
		var score = new GameObject("Score");
		score.AddComponent<TextMesh>();
		score.AddComponent<NumControl>();
		var welcome = new GameObject("Welcome");
		welcome.AddComponent<TextMesh>().text = "Ready?";
		welcome.AddComponent<Welcome>();
		for(int i = 1; i <= 3; i++)
		{
			var hole = new GameObject("Hole " + i);
			var shrew = new GameObject("Shrew " + i, hole);
			shrew.AddComponent<SpriteRenderer>().sprite = sprites.shrewList[i % 2];
			shrew.AddComponent<Animation>();
			shrew.AddComponent<Collider2D>().center = new Vector2(3 * i - 6, 0);
			var hit = new GameObject(shrew.name + " hit", hole);
			hit.AddComponent<SpriteRenderer>().sprite = Art("hit");
			hit.activeSelf = false;
			hole.AddComponent<ShrewControl>();
		}

		for(string line; (line = Console.ReadLine()) != null;)
		{
			var n = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(float.Parse).ToArray();
			var phase = Input.touchCount > 0 ? TouchPhase.Stationary : TouchPhase.Began;
			Input.touches.Clear();
			if(n.Length == 2)
			{
				Input.touches.Add(new Touch(new(n[0], n[1]), phase));
				Engine.Step(.1f);
			}
			else if(n.Length == 1)
			{
				for(int frame = (int)Math.Round(n[0] * 10); frame > 0; frame--) Engine.Step(.1f);
			}
		}
	}
}
