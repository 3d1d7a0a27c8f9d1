// The start: the host's part of one short scene, as the Unity player would run it on the stand-in.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
	static void Main()
	{
		// The floor box spans y from -1 to 0, so the visitor at y = 0.5 with the default unit
		// scale rests on its top.
		var floor = new GameObject("floor");
		floor.AddComponent<Collider>();
		floor.transform.position = new Vector3(0, -0.5f, 0);
		floor.transform.localScale = new Vector3(100, 1, 100);

		var visitor = new GameObject("visitor") { tag = "Player" };
		visitor.transform.position = new Vector3(0, 0.5f, 0);
		visitor.AddComponent<BidimensionalControlin3D>();

		Input.SetAxis("Horizontal", 1);
		// At the default step of 0.02 seconds, these 50 frames move the clock on by one second.
		for (int frame = 0; frame < 50; frame++)
			Engine.Frame();
		Input.SetAxis("Horizontal", 0);
		Console.WriteLine("The visitor walked right to " + visitor.transform.position);

		var link = new GameObject("scam link");
		link.AddComponent<ScamLinkOpener>();
		// SendMessage runs OnMouseUp at once, outside any frame, and the next line prints the
		// latest entry in Application's record.
		link.SendMessage("OnMouseUp");
		Console.WriteLine("The click opened " + Application.record.Last());

		var gate = new GameObject("festival gate");
		gate.AddComponent<AudioSource>();
		gate.AddComponent<FestivalLevel03Trigger>();
		gate.SendMessage("OnTriggerEnter", visitor.GetComponent<CharacterController>());
		Console.WriteLine("The trigger asked for the level " + Application.loadedLevelName);
	}
}
