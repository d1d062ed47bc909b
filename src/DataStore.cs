using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Reads and writes the game's data in the player preferences. A missing key reads 0, false or an
/// empty list.
/// </summary>
public static class DataStore {

	public static int ReadInt(string key) {
		return PlayerPrefs.GetInt(key, 0);
	}

	public static void WriteInt(string key, int value) {
		PlayerPrefs.SetInt(key, value);
	}

	public static bool ReadBool(string key) {
		return ReadInt(key) == 1;
	}

	public static void WriteBool(string key, bool value) {
		WriteInt(key, value ? 1 : 0);
	}

	/// <summary>
	/// Each of the five items of a tuple is stored as its length, ':' and its text, so any text
	/// reads back as it was; a null item is stored as length -1.
	/// </summary>
	public static List<Tuple<string>> ReadTupleList(string key) {
		List<Tuple<string>> list = new List<Tuple<string>>();
		string data = PlayerPrefs.GetString(key, "");
		int pos = 0;
		while (pos < data.Length) {
			string[] items = new string[5];
			for (int i = 0; i < 5; i++) {
				int colon = data.IndexOf(':', pos);
				int length = int.Parse(data.Substring(pos, colon - pos));
				pos = colon + 1;
				if (length >= 0) {
					items[i] = data.Substring(pos, length);
					pos += length;
				}
			}
			list.Add(new Tuple<string>(items[0], items[1], items[2], items[3], items[4]));
		}
		return list;
	}

	public static void WriteTupleList(string key, List<Tuple<string>> list) {
		StringBuilder data = new StringBuilder();
		foreach (Tuple<string> tuple in list) {
			foreach (string item in new string[] { tuple.item1, tuple.item2, tuple.item3, tuple.item4, tuple.item5 }) {
				data.Append(item == null ? "-1:" : item.Length + ":" + item);
			}
		}
		PlayerPrefs.SetString(key, data.ToString());
	}
}
