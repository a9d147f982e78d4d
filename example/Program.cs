/*
 * Reads commands from standard input one line at a time, echoes each, applies it to a single
 * Street and prints that Street's description. A badly formed line prints a message and the loop
 * goes on. When input ends, PlayerLoop.Quit sends OnApplicationQuit to every script.
 */
using System;
using System.Globalization;
using UnityEngine;

// Plays the street from commands on standard input, one a line, and prints what the player would see
// and what the script keeps after each.
public static class Program
{
	public static void Main()
	{
		Street street = new Street();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// A line of only spaces gives no words and is skipped without an echo.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				continue;
			}
			Console.WriteLine("> " + line);
			try
			{
				Run(street, words);
				Console.Write(street.Describe());
			}
			catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("can't read that: " + e.Message);
			}
		}
		PlayerLoop.Quit();
	}

	static void Run(Street street, string[] words)
	{
		switch (words[0])
		{
			case "put":
				// The form is put tag x y z and then any script names. With fewer than five words,
				// Point fails on words[4] with an IndexOutOfRangeException, which the catch in
				// Main takes.
				street.Put(words[1], Point(words, 2), words[5..]);
				break;
			case "aim":
				street.Aim(Point(words, 1));
				break;
			case "key":
				// The key name must match a KeyCode member exactly, and the frame count defaults
				// to 1.
				street.Key(Enum.Parse<KeyCode>(words[1]), words.Length > 2 ? int.Parse(words[2]) : 1);
				break;
			case "wait":
				street.Wait(Number(words[1]));
				break;
			case "fly":
				street.player.flynow = words[1] == "on" ? true : words[1] == "off" ? false : throw new ArgumentException("fly on or fly off");
				break;
			case "click":
				street.Click(words[1]);
				break;
			default:
				throw new ArgumentException("no command " + words[0]);
		}
	}

	static Vector3 Point(string[] words, int at)
	{
		return new Vector3(Number(words[at]), Number(words[at + 1]), Number(words[at + 2]));
	}

	static float Number(string word)
	{
		// The invariant culture makes 0.5 read the same on any locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}
