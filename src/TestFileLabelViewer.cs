/*
 * On every GUI pass, reopens TestFile.txt from the working directory, shows each line as a label
 * and prints it to the console. If reading throws, it prints the error message instead.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using Runtime = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
public class TestFileLabelViewer : MonoBehaviour {
	
	public TestFileLabelViewer () {
	}

	virtual public void OnGUI() {
		try {
			var sr = new StreamReader("TestFile.txt");
			var line = sr.ReadLine();
			GUILayout.Label(line);
			while (true) {
				if (line == null) {
					break;
				}
				print(line);
				line = sr.ReadLine();
				GUILayout.Label(line);
			}
			sr.Close();
		} catch (System.Exception e) {
			print("The file could not be read:");
			print(e.Message);
		}
	}
	virtual public void Main() {
	}
}
