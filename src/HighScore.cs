/*
 * Keeps the local top-seven list in DataStore under HIGHSCORE as string tuples of name, padded
 * score, score hash, publish mark and timestamp. Start shows the sorted list in the panel's child
 * rows. IsNewHighScore decides whether a finished game qualifies, and AddNewHighScore inserts the
 * new score, sorts with HighScoreComparer and trims the list to seven. The two navigation methods
 * set PublishInfo.publish before opening the global screen.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System;
using System.Text.RegularExpressions;

public class HighScore : MonoBehaviour
{
	public const string HIGHSCORE = "highscore";
	public const string FIGGO = "figgo";
	private const int MAX_NUM_HIGHSCORES = 7;
	private const int MAX_HIGHSCORE_DIGITS = 3;

	public GameObject highScoreMainPanel;

	private GameNavigation gameNavigation;
	
	void Start() {
		gameNavigation = GetComponent<GameNavigation> ();
		List<Tuple<string>> highscoreList = DataStore.ReadTupleList(HIGHSCORE);
		// Pads with "NAME"/"000" placeholders until the list holds eight entries, so an empty
		// store shows eight placeholder rows. The padding is only displayed here and is not
		// written back.
		while(highscoreList.Count <= MAX_NUM_HIGHSCORES){
			highscoreList.Add(new Tuple<string>("NAME", "000"));
		}
		highscoreList.Sort (new HighScoreComparer ());
		int counter = 0;
		// Rows are filled in child order; children beyond the end of the list keep their existing
		// text.
		foreach (Transform child in highScoreMainPanel.GetComponent<Transform>()) {
			GameObject childGameObject = child.gameObject;
			if(counter < highscoreList.Count){
				Tuple<string> tuple = highscoreList[counter];				
				GameObject nameTextObject = childGameObject.GetComponent<Transform>().Find("Name").gameObject;
				nameTextObject.GetComponent<Text>().text = tuple.item1;
				GameObject scoreTextObject = childGameObject.GetComponent<Transform>().Find("Score").gameObject;				
				scoreTextObject.GetComponent<Text>().text = tuple.item2;
				counter = counter + 1;
			}
		}
	}
	
	
	public void PublishGlobalHighScore(){
		PublishInfo.publish = true;
		gameNavigation.GlobalHighScore ();
	}
	public void ViewGlobalHighScore(){
		PublishInfo.publish = false;
		gameNavigation.GlobalHighScore ();
	}
	public static bool IsNewHighScore(int newScore) {
		List<Tuple<string>> highscoreList = DataStore.ReadTupleList (HIGHSCORE);
		// A list with room accepts any positive score. Otherwise, and for a score of 0, the score
		// must beat some stored score.
		if (highscoreList.Count < MAX_NUM_HIGHSCORES && newScore > 0) {
			//Scores list is not full, allow new entry
			return true;
		} 

		foreach (Tuple<string> tuple in highscoreList) {
			int score = int.Parse(tuple.item2);
			if (newScore > score) {
				return true;			
			}
		}
		return false;
	}

	public static void AddNewHighScore(string name, int newScore) {

		List<Tuple<string>> highscore = DataStore.ReadTupleList (HIGHSCORE);
		string scoreToStore = FormatScore (newScore);
		string nameToStore = FormatName (name);
		Util.NameHandler nameHandler = new Util.NameHandler ();
		string calcString = nameHandler.CalcString (5);
		// The hash ties the name and padded score to the CalcString(5) output and FIGGO. The
		// fourth item stays null until the entry is published.
		string scoreHash = Util.CreateHash(nameToStore+scoreToStore+calcString + FIGGO);
		string timeStamp = BuildTimeStamp();
		highscore.Add (new Tuple<string>(nameToStore, scoreToStore, scoreHash, null, timeStamp));
		highscore.Sort (new HighScoreComparer ());
		// After sorting, the entries from index 7 onward are the lowest, so removing at index 7
		// keeps the best seven.
		while (highscore.Count > MAX_NUM_HIGHSCORES) {
			highscore.RemoveAt(MAX_NUM_HIGHSCORES);
		}
		DataStore.WriteTupleList (HIGHSCORE, highscore);
	}

	private static string FormatScore(int score) {
		string scoreStr = score.ToString ();
		// Left-pads to three digits: 7 becomes "007", while 1234 is left as it is.
		while (scoreStr.Length < MAX_HIGHSCORE_DIGITS) {
			scoreStr = "0" + scoreStr;
		}
		return scoreStr;
	}

	private static string FormatName(string name) {
		// Keeps at most ten characters, replaces any character that is not a letter, digit,
		// underscore, whitespace or hyphen with a space, then uppercases the result.
		int charactersToStore = name.Length >= 10 ? 10 : name.Length;
		var text = name.Substring (0, charactersToStore);
		var clean = Regex.Replace(text, "[^a-zA-Z_0-9\\s\\-]" , " ");
		return clean.ToUpperInvariant ();
	}

	private static string BuildTimeStamp() {
		return DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss");
	}

	// Create MD5
	public string CreateMD5(string str)
	{
		System.Text.UTF8Encoding encoding=new System.Text.UTF8Encoding();
		byte[] textToHash = encoding.GetBytes(str);
		byte[] result = MD5.Create().ComputeHash(textToHash);
		return BitConverter.ToString(result).Replace("-", string.Empty).ToLower();
		
	}

	private class NameHandler {

		public string FormatDate() {
			// Produces the same string as Util.NameHandler.CalcString(2).
			return BuildDigits (0, 2);
		}

		private string BuildDigits(int prev, int i) {
			if (i < 50) {
				var newPrev = prev + i - 1;
				return i + BuildDigits (i, newPrev);
			} else {
				return "g";
			}

		}	
	}
}

public class HighScoreComparer: IComparer<Tuple<string>> {
	public int Compare(Tuple<string> x, Tuple<string> y) {

		// Scores are parsed as integers, so "007" and "7" rank the same, and a non-numeric score
		// throws.
		int xInt = int.Parse (x.item2);
		int yInt = int.Parse (y.item2);

		// Swapping the arguments gives descending score order. Equal scores fall back to the
		// timestamp, whose yyyy-MM-dd HH:mm:ss form sorts earliest first, and null placeholder
		// timestamps sort ahead of any real one.
		int result = yInt.CompareTo (xInt);
		if(result == 0){
			return string.Compare(x.item5, y.item5);
		}
		return result;		
	}
}
