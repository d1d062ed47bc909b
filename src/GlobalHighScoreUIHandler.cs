/*
 * Receives the server's name/score list through SendMessage and adds one entry prefab per item
 * under the panel, numbered "1.", "2." and so on in list order. Entries already on the panel are
 * kept.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GlobalHighScoreUIHandler : MonoBehaviour {
	public RectTransform highScorePanelTransform;
	public GameObject highScoreEntryPrefab;

	public void UpdateUIWithHighScore(List<Tuple<string>> globalHighScoreList){
		int rank = 0;
		foreach(Tuple<string> e in globalHighScoreList){
			rank = rank + 1;
			CreateEntry(rank + ".", e.item1, e.item2);
		}
	}
	
	private void CreateEntry(string rank, string name, string score){
	
		GameObject entry = Instantiate(highScoreEntryPrefab);
		// Passing false keeps the prefab's local layout values under the panel instead of its
		// world position.
		entry.transform.SetParent(highScorePanelTransform, false);
		
		// The prefab needs children named Rank, Name and Score, each with a Text component.
		GameObject rankTextObject = entry.GetComponent<Transform>().Find("Rank").gameObject;
		rankTextObject.GetComponent<Text>().text = rank;
		GameObject nameTextObject = entry.GetComponent<Transform>().Find("Name").gameObject;
		nameTextObject.GetComponent<Text>().text = name;		
		GameObject scoreTextObject = entry.GetComponent<Transform>().Find("Score").gameObject;				
		scoreTextObject.GetComponent<Text>().text = score;		
	
	}
}
