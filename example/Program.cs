// The engine's part for one scene: objects, frames and 2D contacts.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Each argument is read as key=value and stored in PlayerPrefs before any script starts; an
// argument without '=' makes the index [1] throw.
foreach (var a in args)
	PlayerPrefs.SetString(a.Split('=')[0], a.Split('=')[1]);
var backgrounds = new GameObject().AddComponent<BackgroundsManager>();
var black = backgrounds.black_background = new GameObject();
var white = backgrounds.white_background = new GameObject();
// This ball is only the template handed to the spawner; the loop below excludes it and reacts only
// to copies of it.
var ball = new GameObject { tag = "Balls" };
ball.AddComponent<DestroyBalls>();
var spawner = new GameObject().AddComponent<CreatingSystemsBalls>();
spawner.Def_balls = new[] { ball };
spawner.positions = new[] { new GameObject().transform, new GameObject { transform = { position = new(2, 0, 0) } }.transform };
spawner.wait_time = 1;
spawner.minus_timer = 2;
spawner.start_time = 0.5f;
spawner.start_time_minuser = 0.1f;
var brick = new GameObject().AddComponent<BreakS>();
brick.sounds = new[] { new AudioSource(), new AudioSource() };
var walls = new[] { new GameObject { tag = "Destroy" }, new GameObject { tag = "Finish" } };
new GameObject().AddComponent<Ads>();
var menu = new GameObject().AddComponent<GameMenuScript>();
menu.pause = new GameObject();
menu.pause_anim = new Animator();
menu.pause_button = new GameObject();

var hit = new List<GameObject>();
// 510 steps at 0.02 s each simulate 10.2 s, but collisions are sent only before frame 500, so
// balls from the last ten frames are never hit.
for (var frame = 0; frame < 510; frame++)
{
	Engine.Step();
	// Except(hit) stops a ball from being hit twice, and ToList takes a snapshot because the
	// handlers may destroy objects and change Engine.objects while it is looped over.
	foreach (var b in Engine.objects.Except(hit).Where(o => o.tag == "Balls" && o != ball && frame < 500).ToList())
	{
		// Clearing isPlaying first makes the count printed below show only the sounds started by
		// this one hit.
		foreach (var s in brick.sounds)
			s.isPlaying = false;
		// The walls alternate by hit count: the first ball meets the Destroy wall, the second the
		// Finish wall, the third Destroy again.
		var wall = walls[hit.Count % 2];
		hit.Add(b);
		foreach (var o in new[] { brick.gameObject, wall })
		{
			// Both sides of each contact get the message, the brick first and then the wall.
			b.SendMessage("OnCollisionEnter2D", new Collision2D(o));
			o.SendMessage("OnCollisionEnter2D", new Collision2D(b));
		}
		Console.WriteLine($"{Time.time:0.00} s: ball at x={b.transform.position.x}, {brick.sounds.Count(s => s.isPlaying)} sound, {wall.tag}: scale {b.transform.localScale.x}, gone {!Engine.objects.Contains(b)}");
	}
}
Console.WriteLine($"white {white.activeSelf}, black {black.activeSelf}; wait {spawner.wait_time:0.00}, start {spawner.start_time}; {hit.Except(Engine.objects).Count()} of {hit.Count} balls gone");
