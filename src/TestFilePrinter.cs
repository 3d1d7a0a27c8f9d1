/*
 * At start, prints each line of TestFile.txt, read from the working directory, to the console; if
 * reading throws, it prints the error message instead.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using Runtime = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
public class TestFilePrinter : MonoBehaviour {
	
	public TestFilePrinter () {
	}

	virtual public void Start() {
		try {
			var sr = new StreamReader("TestFile.txt");
			while (true) {
				var line = sr.ReadLine();
				if (line == null) {
					break;
				}
				print(line);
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
