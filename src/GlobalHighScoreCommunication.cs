/*
 * Publishes the top local high score or fetches the global list, depending on PublishInfo.publish
 * at Start. Both requests post a timestamp and an MD5 hash and pass the reply to
 * ParseGlobalHighScore. That method marks a published entry, splits the reply into name/score
 * tuples and sends them to the GameEngine object's UpdateUIWithHighScore. The publishing field
 * tells the parser that the reply answers a publish.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GlobalHighScoreCommunication : MonoBehaviour {

	const string PUBLISHED = "published";
	
	public GameObject loading;

	bool publishing;

	public void Start(){
		if(PublishInfo.publish){
			// The flag is cleared at once, so later visits only fetch unless the flag is set
			// again.
			PublishInfo.publish = false;
			PublishGlobalHighScore();
		}
		else{
			StartCoroutine(FetchHighScoreFromServer());
		}
	}
	
	void PublishGlobalHighScore(){
		var highScore = DataStore.ReadTupleList(HighScore.HIGHSCORE);
		// Only the top local entry is published, and only if its fourth item is not already marked
		// as published; otherwise a plain fetch runs.
		if(highScore.Count > 0 && !PUBLISHED.Equals(highScore[0].item4)){
			publishing = true;
			StartCoroutine(PublishHighScoreToServer(highScore[0].item1, highScore[0].item2, highScore[0].item3));			
		}
		else{
			StartCoroutine(FetchHighScoreFromServer());			
		}
	}
	
	void ParseGlobalHighScore(WWW completedRequest){
		if(completedRequest.error == null && completedRequest.text != null && completedRequest.text.Length > 0 && completedRequest.text.Contains(":"))
		{
			if(publishing){
				publishing = false;
				var highScore = DataStore.ReadTupleList(HighScore.HIGHSCORE);
				// Marks the top local entry as published so it is not sent again, and replaces its
				// stored score hash.
				highScore[0].item4 = PUBLISHED;
				highScore[0].item3 = "nohash";
				DataStore.WriteTupleList(HighScore.HIGHSCORE, highScore);
			}
			List<Tuple<string>> result = new List<Tuple<string>>();
			// The reply holds name:score pairs separated by '|'. For example, "ANNA:120|BOB:90|"
			// gives two tuples, and the empty trailing piece is skipped.
			string[] splitElems = completedRequest.text.Split('|');
			foreach(string e in splitElems){
				if(e.Length > 0){
					string[] elem = e.Split(':');
					Tuple<string> tuple = new Tuple<string>(elem[0], elem[1]);
					result.Add(tuple);
				}
			}
			GameObject.Find("GameEngine").SendMessage("UpdateUIWithHighScore", result, SendMessageOptions.RequireReceiver);
		}	
		else{
			Debug.Log("WWW Error: "+ completedRequest.error + completedRequest.text);
		}
		loading.SetActive(false);
	}
	
	
	IEnumerator FetchHighScoreFromServer(){			 
		 
		 	string timeStamp = CreateTimeStamp();
			string safeHash = Util.CreateHash(timeStamp + HighScore.FIGGO);
			
			WWWForm form = new WWWForm();
			form.AddField("timestamp", timeStamp);
			form.AddField("safehash", safeHash);
		
			WWW postRequest = new WWW("http://highscores.example/figgohighscore.php", form);
			yield return postRequest; 
			ParseGlobalHighScore(postRequest);
	}
	
	IEnumerator PublishHighScoreToServer(string name, string score, string scoreHash){
	
			var timeStamp = CreateTimeStamp();
		
			string deviceId = SystemInfo.deviceUniqueIdentifier;
			
			Util.NameHandler nameHandler = new Util.NameHandler();
			string calcString = nameHandler.CalcString(2);
			
			// The hash input joins the time stamp, device id, name, CalcString(2) output, score, a
			// fixed string, the top entry's name plus FIGGO and the score hash, in that order.
			string dataToHash = timeStamp + deviceId + name + calcString + score + "SALT_PLACEHOLDER" + buildPartPublishData() + scoreHash;
			
			string safeHash = Util.CreateHash(dataToHash);

			WWWForm form = new WWWForm();
			form.AddField("name", name);
			form.AddField("score", score);
			form.AddField("safehash", safeHash);
			form.AddField("deviceid", deviceId);
			form.AddField("timestamp", timeStamp);
			form.AddField("scorehash", scoreHash);

			WWW postRequest = new WWW("http://highscores.example/figgohighscore.php", form);
   
			yield return postRequest;
			
			ParseGlobalHighScore(postRequest);

			
	}
	
	private string buildPartPublishData(){
		var highScore = DataStore.ReadTupleList(HighScore.HIGHSCORE);

		return highScore[0].item1 + HighScore.FIGGO;
	}	
	
	static string CreateTimeStamp() {
		// Hour, minute and second are joined without padding, so 9:05:07 gives "957".
		string s = string.Empty + System.DateTime.Now.Hour 
			+ System.DateTime.Now.Minute
			+ System.DateTime.Now.Second;
		return s;
	}
}
