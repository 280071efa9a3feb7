// Stand-in for the device's share sheet, which cannot run here: it prints the text the sheet would get.
using System;
using UnityEngine;

public class NativeShare : MonoBehaviour
{
	public static NativeShare Instance;

	void Awake() { Instance = this; }

	public void ShareScreenshotWithText(string text) { Console.WriteLine("share: " + text); }
}
