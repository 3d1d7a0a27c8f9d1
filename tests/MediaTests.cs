/*
 * Checks components that fetch films, images and sounds over HTTP. Each test starts a Server with
 * the bytes registered under the full URL the component asks for; the server also acts as proxy,
 * so the fixed hosts are answered locally. Frames are run to give Start and the download time to
 * finish before the bytes on the target are compared.
 */
using UnityEngine;
using Xunit;

// Films, images and sound read through WWW, served from this machine.
public class MediaTests : Scene
{
	/// <summary>
	/// Arbitrary bytes used as the body; the tests only compare them with what arrives.
	/// </summary>
	static readonly byte[] film = { 0x4f, 0x67, 0x67, 0x53, 1, 2, 3 };

	static GameObject Screen() => Add<Renderer>("screen").gameObject;

	[Fact]
	public void AClickedFilmLoaderStreamsTheFilmOntoItsTarget()
	{
		using var server = new Server();
		server.files["http://www.velritra.example/ShortFilms/CXFin.ogg"] = film;
		var loader = Add<CxFinWebMovieLoader>("terminal");
		loader.@object = Screen();
		// A first frame lets the component start before it is clicked.
		Engine.Frame();
		loader.gameObject.SendMessage("OnMouseUp");
		Engine.Frame();
		var movie = (MovieTexture)loader.@object.renderer.material.mainTexture;
		Assert.Equal(film, movie.bytes);
		Assert.True(movie.isPlaying);
		Assert.Equal(film, loader.audio.clip.bytes);
		Assert.True(loader.audio.isPlaying);
	}

	[Fact]
	public void AStartFilmLoaderStreamsAsSoonAsItStarts()
	{
		using var server = new Server();
		server.files["http://www.velritra.example/ShortFilms/NooGenesis-512.ogg"] = film;
		var loader = Add<NooGenesisStartMovieLoader>("terminal");
		loader.@object = Screen();
		// Two frames cover starting and the finished download.
		Frames(2);
		Assert.Equal(film, loader.@object.renderer.material.mainTexture.bytes);
		Assert.True(((MovieTexture)loader.@object.renderer.material.mainTexture).isPlaying);
		Assert.True(loader.audio.isPlaying);
	}

	[Fact]
	public void AFilmThatFailsToLoadNeverPlaysAndLeavesTheSurface()
	{
		// Nothing is registered, so every request gets a 404 with an empty body.
		using var server = new Server();
		var loader = Add<He1VideoPlayer>("terminal");
		loader.@object = Screen();
		var poster = new Texture2D();
		loader.@object.renderer.material.mainTexture = poster;
		loader.gameObject.SendMessage("OnMouseUp");
		Frames(5);
		// After the failed load the surface must keep its own texture and the audio must stay
		// silent.
		Assert.Same(poster, loader.@object.renderer.material.mainTexture);
		Assert.False(loader.audio.isPlaying);
	}

	[Fact]
	public void AnImageLoaderPutsTheServedImageOnItsSurface()
	{
		using var server = new Server();
		byte[] image = { 0xff, 0xd8, 0xff, 9 };
		server.files["http://www.hub-site.example/hub/Collection-hub-010.JPG"] = image;
		var loader = Add<Renderer>("panel").gameObject.AddComponent<HubTextureLoader>();
		Frames(2);
		Assert.Equal(image, loader.renderer.material.mainTexture.bytes);
	}

	[Fact]
	public void TheTypedAddressLoadsItsImageWhenTheFieldCloses()
	{
		using var server = new Server();
		byte[] image = { 0x89, 0x50, 0x4e, 0x47 };
		// The image is registered under the server's own address plus the path, so typing
		// server.url yields the full address.
		server.files[server.url + "perso/niveau-02/RDC/img/Image-020.png"] = image;
		var loader = Add<Renderer>("panel").gameObject.AddComponent<AddressTextureLoader>();
		// One press of T opens the text field; a second press, after the address is typed, closes
		// it and starts the load.
		Input.SetButton("T", true);
		Engine.Frame();
		Input.SetButton("T", false);
		loader.adresseurl = server.url;
		Engine.Frame();
		Assert.Contains(GUI.controls, c => c.kind == "TextField" && c.text == server.url);
		// While the field is open no image is loaded.
		Assert.Null(loader.renderer.material.mainTexture);
		Input.SetButton("T", true);
		Frames(2);
		Assert.Equal(image, loader.renderer.material.mainTexture.bytes);
	}

	[Fact]
	public void TheSoundComponentPlaysItsClipAndPlaysItAgainOnceStopped()
	{
		using var server = new Server();
		server.files["http://www.museum.example/sound.ogg"] = film;
		var source = Add<AudioSource>("speaker");
		var sound = source.gameObject.AddComponent<AudioClip>();
		sound.url = "http://www.museum.example/sound.ogg";
		Engine.Frame();
		Assert.True(source.isPlaying);
		Assert.Equal(film, source.clip.bytes);
		// Stopping the source is expected to make the component play the clip again on the next
		// frame.
		source.Stop();
		Engine.Frame();
		Assert.True(source.isPlaying);
	}
}
