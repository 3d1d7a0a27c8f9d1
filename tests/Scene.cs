/*
 * Base class for the tests, with helpers to add objects, run frames, click and build collisions,
 * plus a damage counter and a local HTTP server. xUnit builds a new instance for each test, so the
 * constructor resets the shared engine before every test. The engine is static, so parallel test
 * runs are turned off for the whole assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// The stand-in's engine is static, as Unity's is: one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene
{
	protected Scene() => Engine.Reset();

	/// <summary>
	/// Each call makes a new named GameObject holding just the requested component.
	/// </summary>
	protected static T Add<T>(string name = "object") where T : Component => new GameObject(name).AddComponent<T>();

	protected static void Frames(int count, float deltaTime = 0.02f)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame(deltaTime);
	}

	/// <summary>
	/// Press and release fall in separate frames, so a GUI control sees the button go down and then
	/// up.
	/// </summary>
	protected static void Click(float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Input.SetKey(KeyCode.Mouse0, true);
		Engine.Frame();
		Input.SetKey(KeyCode.Mouse0, false);
		Engine.Frame();
	}

	/// <summary>
	/// Builds a collision with one contact point; relative velocity is zero unless given.
	/// </summary>
	protected static Collision Hit(Collider collider, Vector3 point, Vector3 normal, Vector3 relativeVelocity = default) =>
		new Collision { collider = collider, relativeVelocity = relativeVelocity, contacts = new[] { new ContactPoint { point = point, normal = normal } } };
}

/// <summary>Counts the ApplyDamage messages that its object receives.</summary>
public class DamageCounter : MonoBehaviour
{
	public List<float> damages = new List<float>();
	/// <summary>
	/// Convert.ToSingle accepts both int and float payloads.
	/// </summary>
	void ApplyDamage(object amount) => damages.Add(Convert.ToSingle(amount));
}

/// <summary>Serves its files on 127.0.0.1 and is the proxy of every http URL, so the scripts' fixed hosts reach it.</summary>
public sealed class Server : IDisposable
{
	/// <summary>
	/// Port 0 lets the system choose a free port, which url then reads back.
	/// </summary>
	readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
	public readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
	public string url => "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";

	public Server()
	{
		listener.Start();
		// With this server as the default proxy, requests for any host arrive here with the full
		// URL in the request line.
		HttpClient.DefaultProxy = new WebProxy(url);
		Task.Run(Serve);
	}

	async Task Serve()
	{
		while (true) {
			using TcpClient client = await listener.AcceptTcpClientAsync();
			NetworkStream stream = client.GetStream();
			var reader = new StreamReader(stream);
			// The second word of the request line is the target: a full URL through the proxy or a
			// path otherwise; resolving it against url gives the same absolute key either way.
			string target = (await reader.ReadLineAsync()).Split(' ')[1];
			// Reads and ignores the headers up to the blank line.
			while (!string.IsNullOrEmpty(await reader.ReadLineAsync())) { }
			bool found = files.TryGetValue(new Uri(new Uri(url), target).AbsoluteUri, out byte[] body);
			// An unknown URL gets a 404 with an empty body.
			body = found ? body : new byte[0];
			byte[] head = System.Text.Encoding.ASCII.GetBytes(
				(found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
			await stream.WriteAsync(head);
			await stream.WriteAsync(body);
		}
	}

	public void Dispose()
	{
		listener.Stop();
		// Replaces the proxy with one that has no address once the server stops.
		HttpClient.DefaultProxy = new WebProxy();
	}
}
