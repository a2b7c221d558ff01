/*
 * Merges the lower-cased words of a line into a space-separated tag string, skipping one-character
 * words, words in dontAdd and words already present, and holds a shared settings folder path.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Drawing.Drawing2D;
using Microsoft.Win32;


namespace gupr {
	static public class Global {
		static public string dontAdd = "the to is as if";

		static public string AddTagsToString(string source, string line) {
			string[] words = line.ToLower().Split(' ');
			StringBuilder prepend = new StringBuilder();
			foreach (string w in words) {
				string word = w.Trim();
				if (word.Length > 1) {
					int i = Array.IndexOf(Global.dontAdd.Split(' '), word);
					if (i < 0) {
						// This is a substring test, so with source "party" the word "art" is
						// skipped.
						i = (source + prepend).IndexOf(word);
						if (i < 0) {
							prepend.Append(" ");
							prepend.Append(word);
						}
					}
				}
			} // foreach
			prepend.Insert(0, source);
			return prepend.ToString().Trim();
		}

		static public string SettingsFolder = "";

	}
}
