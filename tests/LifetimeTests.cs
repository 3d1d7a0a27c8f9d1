/*
 * Checks components that replace, destroy, show or hide objects. Collisions and trigger entries
 * are simulated by sending the message straight to the object. A destroyed object is expected to
 * go only after the next Engine.Frame, and is checked through the GameObject's conversion to bool,
 * which is false once it is gone.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Objects replaced, removed, shown and hidden.
public class LifetimeTests : Scene
{
	[Fact]
	public void ACollisionReplacesTheObjectWithACopyOfObjet()
	{
		var rubble = new GameObject("rubble") { tag = "Rubble" };
		rubble.AddComponent<Renderer>();
		var crate = Add<InstantiateOnCollision>("crate");
		crate.objet = rubble.transform;
		crate.transform.position = new Vector3(3, 1, 0);
		crate.transform.rotation = Quaternion.Euler(0, 45, 0);
		crate.gameObject.SendMessage("OnCollisionEnter", new Collision());
		// Destruction and the copy are only checked after a frame has run.
		Engine.Frame();
		Assert.False(crate.gameObject);
		// The copy is expected under the "(Clone)" name, at the crate's position and rotation,
		// with the template's tag and renderer.
		GameObject copy = Engine.objects.Single(g => g.name == "rubble(Clone)");
		Assert.Equal(new Vector3(3, 1, 0), copy.transform.position);
		Assert.Equal(45, copy.transform.eulerAngles.y, 3);
		Assert.Equal("Rubble", copy.tag);
		Assert.NotNull(copy.renderer);
	}

	[Fact]
	public void DestroyOnCollisionRemovesTheObject()
	{
		var ball = Add<DestroyOnCollision>("ball");
		ball.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Engine.Frame();
		Assert.False(ball.gameObject);
		Assert.DoesNotContain(ball.gameObject, Engine.objects);
	}

	[Fact]
	public void DestroyObjectRemovesTheObjectTenSecondsAfterItStarts()
	{
		var shell = Add<DestroyObject>("shell");
		// Ten frames of one second reach exactly ten seconds with the object still alive; the
		// eleventh is expected to remove it.
		Frames(10, 1);
		Assert.True(shell.gameObject);
		Engine.Frame(1);
		Assert.False(shell.gameObject);
	}

	[Fact]
	public void ProximityShowsObjetNearAndHidesBothBeyond()
	{
		var near = Add<ProximityRenderer>("sign");
		near.declencheur = new GameObject("visitor");
		near.Objet = Add<Renderer>("objet").gameObject;
		near.ObjetBis = Add<Renderer>("objet bis").gameObject;
		near.Objet.renderer.enabled = false;
		// At a distance of 1.5 the object is shown; at 2 both objects are hidden, so the cut-off
		// lies between the two.
		near.declencheur.transform.position = new Vector3(1.5f, 0, 0);
		Engine.Frame();
		Assert.True(near.Objet.renderer.enabled);
		near.declencheur.transform.position = new Vector3(2, 0, 0);
		Engine.Frame();
		Assert.False(near.Objet.renderer.enabled);
		Assert.False(near.ObjetBis.renderer.enabled);
	}

	[Fact]
	public void TogglesShowTheirObjectsWhileSomethingIsInside()
	{
		var single = Add<SingleObjectVisibilityToggle>("single");
		single.gameobject1 = Add<Renderer>().gameObject;
		var multi = Add<MultiObjectVisibilityToggle>("multi");
		// Reflection fills every public field whose name starts with "gameobject"; with the single
		// toggle's object this must give eleven renderers.
		var slots = typeof(MultiObjectVisibilityToggle).GetFields().Where(f => f.Name.StartsWith("gameobject")).ToList();
		slots.ForEach(f => f.SetValue(multi, Add<Renderer>().gameObject));
		Renderer[] shown = slots.Select(f => ((GameObject)f.GetValue(multi)).renderer).Append(single.gameobject1.renderer).ToArray();
		Assert.Equal(11, shown.Length);
		// The first frame is expected to hide every object before anything has entered.
		Engine.Frame();
		Assert.All(shown, r => Assert.False(r.enabled));

		var visitor = Add<Collider>("visitor");
		single.gameObject.SendMessage("OnTriggerEnter", visitor);
		multi.gameObject.SendMessage("OnTriggerEnter", visitor);
		Engine.Frame();
		Assert.All(shown, r => Assert.True(r.enabled));

		single.gameObject.SendMessage("OnTriggerExit", visitor);
		multi.gameObject.SendMessage("OnTriggerExit", visitor);
		Engine.Frame();
		Assert.All(shown, r => Assert.False(r.enabled));
	}
}
