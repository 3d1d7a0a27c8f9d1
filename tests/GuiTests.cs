/*
 * Checks the level menu, the blinking title screen, a window opened and closed by two buttons, and
 * writing a text file then reading it back. The constructor moves the process into a new temporary
 * folder and turns the shared Spanish_English flag off. Dispose restores the previous directory
 * and deletes the folder, so the file one test writes is never seen by another. Clicks go through
 * Scene.Click, which takes screen coordinates counted from the bottom, so each GUI y measured from
 * the top is turned into 768 minus y.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Menus, the title screen, a GUI window and the test file.
public class GuiTests : Scene, IDisposable
{
	readonly string home = Directory.GetCurrentDirectory();
	readonly string folder = Directory.CreateTempSubdirectory("museum").FullName;

	public GuiTests()
	{
		// The flag is static, so a language chosen in one test would otherwise carry into the
		// next.
		ChangeLanguage.Spanish_English = false;
		Directory.SetCurrentDirectory(folder);
	}

	public void Dispose()
	{
		Directory.SetCurrentDirectory(home);
		Directory.Delete(folder, true);
	}

	/// <summary>
	/// Keeps the button labels in the order they were recorded, so a whole menu can be compared
	/// with one expected array.
	/// </summary>
	static string[] Buttons() => GUI.controls.Where(c => c.kind == "Button").Select(c => c.text).ToArray();

	// The menu's group starts at 362,234 on 1024x768; its buttons are 30 high from y 40 on, at x 90 to 210.
	static void ClickMenuButton(int row) => Click(362 + 150, 768 - (234 + 40 + 30 * row + 15));

	[Fact]
	public void TheMenuLoadsLevelsSwitchesLanguageAndExits()
	{
		Add<LevelSelectMenu>("menu");
		var caption = Add<GUIText>("caption").gameObject.AddComponent<ChangeLanguage>();
		caption.Englishtranslation = "Museum";
		caption.Spanishtranslation = "Museo";
		// Row 1 is clicked at x 512, y 768 - (234 + 40 + 30 + 15) = 449, the middle of the second
		// button, which is expected to load level 2.
		ClickMenuButton(1);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal("Museum", caption.guiText.text);
		ClickMenuButton(5);
		Assert.Equal("Quit", Application.record.Last());

		// Row 4 switches the language, after which every button label and the caption are expected
		// in Spanish.
		ClickMenuButton(4);
		Assert.Equal(new[] { "Zona de pruebas 1", "Zona de pruebas 2", "Zona de pruebas 3", "Zona de pruebas 4", "Cambiar Lenguaje", "Salir" }, Buttons());
		Assert.Equal("Museo", caption.guiText.text);
	}

	[Fact]
	public void TheTitleScreenCoversTheScreenBlinksAndAnswersJumpAndEscape()
	{
		var title = Add<GUITexture>("title").gameObject.AddComponent<TitleScreen>();
		title.isscriptattachedonguitexture = true;
		title.texto = Add<GUIText>("text");
		title.flickeringtext = title.texto.text = "Press Jump";
		// Four frames of 0.25 s make one second with the text still shown; the fifth frame is
		// expected to blank it and three more to bring it back.
		Frames(4, 0.25f);
		Rect inset = title.guiTexture.pixelInset;
		// The texture is expected to be stretched over the whole 1024x768 screen, centred on its
		// own position.
		Assert.Equal((-512f, -384f, 1024f, 768f), (inset.x, inset.y, inset.width, inset.height));
		Assert.Equal("Press Jump", title.texto.text);
		Engine.Frame(0.25f);
		Assert.Equal("", title.texto.text);
		Frames(3, 0.25f);
		Assert.Equal("Press Jump", title.texto.text);

		Input.SetButton("Jump", true);
		Engine.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Input.SetKey(KeyCode.Escape, true);
		Engine.Frame();
		Assert.Equal(new[] { "LoadLevel 1", "Quit" }, Application.record);
	}

	[Fact]
	public void TheFirstButtonOpensTheWindowAndTheSecondClosesIt()
	{
		Add<exempleGUI>("gui");
		// Top-down GUI point (904, 688) becomes screen y 80; the second click, 50 pixels lower in
		// the GUI, hits the closing button.
		Click(854 + 50, 768 - (668 + 20));
		GUI.Control window = GUI.controls.Single(c => c.kind == "Window");
		Assert.Equal((384f, 192f, 256f, 384f), (window.rect.x, window.rect.y, window.rect.width, window.rect.height));
		GUI.Control label = GUI.controls.Single(c => c.kind == "Label");
		// The label is expected 10 pixels right of and 20 below the window's corner.
		Assert.Equal(("Du texte dans la fenêtre", 394f, 212f), (label.text, label.rect.x, label.rect.y));

		Click(854 + 50, 768 - (668 + 70));
		Assert.DoesNotContain(GUI.controls, c => c.kind == "Window" || c.kind == "Label");
	}

	[Fact]
	public void TheTestFileIsWrittenThenPrintedAndShown()
	{
		Add<TestFileWriter>("writer");
		Engine.Frame();
		string[] lines = File.ReadAllLines("TestFile.txt");
		Assert.Equal(new[] { "This is the header for the file.", "-------------------" }, lines.Take(2));
		Assert.StartsWith("The date is: ", lines[2]);
		// Substring(13) drops the 13-character prefix, and the parsed time must fall within the
		// last minute.
		Assert.InRange(DateTime.Parse(lines[2].Substring(13)), DateTime.Now.AddMinutes(-1), DateTime.Now);

		Add<TestFilePrinter>("printer");
		Add<TestFileLabelViewer>("viewer");
		Engine.Frame();
		// Each line of the file is expected twice in the log, and the drawn controls are the lines
		// followed by one control with no text.
		Assert.Equal(lines.Concat(lines), Debug.lines);
		Assert.Equal(lines.Append(null), GUI.controls.Select(c => c.text));
	}

	[Fact]
	public void AMissingTestFileIsReportedNotRead()
	{
		Add<TestFilePrinter>("printer");
		Add<TestFileLabelViewer>("viewer");
		Engine.Frame();
		// With no file, four log lines are expected, led by the heading and then a line naming the
		// file, and no label is drawn.
		Assert.Equal(4, Debug.lines.Count);
		Assert.Equal("The file could not be read:", Debug.lines[0]);
		Assert.Contains("TestFile.txt", Debug.lines[1]);
		Assert.Empty(GUI.controls);
	}
}
