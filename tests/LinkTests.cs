/*
 * Checks components that open web pages, local files and levels when they receive mouse or trigger
 * messages. Results are read from Application.record, whose entries start with the call kind and
 * then its argument, and from Application.loadedLevelName. In a web player the tests expect the
 * page to be opened through page script instead of a direct URL call.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Pages, files and levels opened from clicks and triggers.
public class LinkTests : Scene
{
	[Fact]
	public void ClickedLinkOpenersOpenTheirPage()
	{
		Add<ScamLinkOpener>().gameObject.SendMessage("OnMouseUp");
		Add<OpenScamImage25>().gameObject.SendMessage("OnMouseDown");
		Assert.Equal(new[] { "OpenURL http://www.scam.fr/", "OpenURL http://www.media-site.example/Media/SI4/si4-ib-25.JPG" }, Application.record);
	}

	[Theory]
	[InlineData(RuntimePlatform.OSXWebPlayer)]
	[InlineData(RuntimePlatform.WindowsWebPlayer)]
	public void InAWebPlayerLinksOpenThroughThePage(RuntimePlatform platform)
	{
		// The platform is set before the components act, so each data row checks one web player.
		Application.platform = platform;
		Add<GalaxiesSfLinkOpener>().gameObject.SendMessage("OnMouseUp");
		Add<ArgumentsLinkOpener>().gameObject.SendMessage("OnTriggerEnter", Add<Collider>());
		Assert.Equal(new[] {
			"ExternalEval window.open('http://www.galaxies-sf.com/');",
			"ExternalEval window.open('http://www.velritra.example/french/TxtArguments070.html');" }, Application.record);
	}

	[Fact]
	public void EnteringALinkTriggerOpensItsPage()
	{
		Add<McLuhanLinkOpener>().gameObject.SendMessage("OnTriggerEnter", Add<Collider>("visitor"));
		Assert.Equal("OpenURL http://marshallmcluhanspeaks.com/", Application.record.Single());
	}

	[Fact]
	public void ClickedFileOpenersOpenTheirLocalFile()
	{
		Add<CyborgText010Opener>().gameObject.SendMessage("OnMouseDown");
		Add<GeomorphMovieFileOpener>().gameObject.SendMessage("OnMouseDown");
		Assert.Equal(new[] {
			"OpenURL file:///Users/velritra/Sites/WEBVelriTra31/french/TxtCyborg-010.html",
			"OpenURL file:///Users/velritra/Sites/WEBVelriTra31/ShortFilms/GEOMORPH-2-H264.mov" }, Application.record);
	}

	[Fact]
	public void ClickedSitePageOpensSitewebAfterItsLogLines()
	{
		var opener = Add<ouvrePageWeb>();
		opener.siteweb = "http://museum.example/book";
		opener.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(new[] { "livre cliquehttp://museum.example/book", "livre en mode editeur" }, Debug.lines);
		Assert.Equal("OpenURL http://museum.example/book", Application.record.Single());
	}

	[Theory]
	[InlineData(RuntimePlatform.OSXWebPlayer, "ExternalCall", "ExternalCall", "ExternalCall", "OpenURL")]
	[InlineData(RuntimePlatform.WindowsWebPlayer, "OpenURL", "OpenURL", "ExternalCall", "OpenURL")]
	public void EachSitePageTakesTheWebPlayersItNames(RuntimePlatform platform, params string[] calls)
	{
		Application.platform = platform;
		foreach (MonoBehaviour opener in new MonoBehaviour[] { Add<ouvrePageWeb>(), Add<OpenSiteLinkWeb>(), Add<OpenSiteLinkLogged>(), Add<openURLScamV2>() }) {
			// Each opener type must have a public siteweb field, or GetField returns null and the
			// call throws.
			opener.GetType().GetField("siteweb").SetValue(opener, "http://museum.example/");
			opener.gameObject.SendMessage("OnMouseDown");
		}
		// Split(' ')[0] keeps just the call kind from each record.
		Assert.Equal(calls, Application.record.Select(r => r.Split(' ')[0]));
		Assert.All(Application.record, r => Assert.Contains("http://museum.example/", r));
	}

	[Fact]
	public void AnythingEnteringALevelTriggerAsksForTheLevel()
	{
		// The collider is untagged, so any object is expected to load the level.
		Add<CybersexLevel04Trigger>().gameObject.SendMessage("OnTriggerEnter", Add<Collider>("falling prop"));
		Assert.Equal("04-Cybersex-Egregore", Application.loadedLevelName);
	}

	[Fact]
	public void OnlyTheVisitorTakesTheFestivalGateAndOtherObjectsSoundIt()
	{
		var gate = Add<AudioSource>("gate");
		gate.gameObject.AddComponent<FestivalLevel03Trigger>();
		// An untagged prop is expected to sound the gate and log one line without loading a level.
		gate.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("prop"));
		Assert.True(gate.isPlaying);
		Assert.Empty(Application.record);
		Assert.Equal("Un Objet est tombé", Debug.lines.Single());

		var visitor = Add<Collider>("visitor");
		visitor.gameObject.tag = "Player";
		gate.gameObject.SendMessage("OnTriggerEnter", visitor);
		// The tagged visitor is expected to stop the sound and load the level.
		Assert.False(gate.isPlaying);
		Assert.Equal("N00FestivalSF-03", Application.loadedLevelName);
	}

	[Fact]
	public void TheTeleporterPlaysForTheVisitorAndStopsForOthers()
	{
		var teleporter = Add<AudioSource>("teleporter");
		teleporter.gameObject.AddComponent<MuseumLevelTwoTeleporter>();
		var visitor = Add<Collider>("visitor");
		visitor.gameObject.tag = "Player";
		teleporter.gameObject.SendMessage("OnTriggerEnter", visitor);
		Assert.True(teleporter.isPlaying);
		Assert.Equal("Open-MileDex-Level-02", Application.loadedLevelName);

		// A later untagged entry is expected to stop the sound and load nothing more.
		teleporter.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("prop"));
		Assert.False(teleporter.isPlaying);
		Assert.Single(Application.record);
		Assert.Equal(new[] { "teleportation terminee", "un objet a tente le passage" }, Debug.lines);
	}
}
