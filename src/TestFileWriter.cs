/*
 * At start, creates or overwrites TestFile.txt in the working directory with a header line, a
 * dashed line and the current local date and time.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using Runtime = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
public class TestFileWriter : MonoBehaviour {
	
	public TestFileWriter () {
	}

	virtual public void Start() {
		var sw = new StreamWriter("TestFile.txt");
		sw.Write("This is the ");
		sw.WriteLine("header for the file.");
		sw.WriteLine("-------------------");
		sw.Write("The date is: ");
		sw.WriteLine(DateTime.Now);
		sw.Close();
	}
	virtual public void Main() {
	}
}
