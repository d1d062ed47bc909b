/*
 * Checks the high-score flow: local scores are added through HighScore, a level is played by
 * delivering contacts between Figgo and a kid's head, and the entered name is stored and listed.
 * DataStore is checked on its own for a round trip of what it writes. The global list is tested
 * against a separate server program started on a free local port, with http_proxy pointing WWW's
 * real HTTP posts at it, and once more after that server is killed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

public class HighScoreTests : GameTest {

	/// <summary>
	/// One "name score" string per row of the panel, in child order.
	/// </summary>
	static string[] Rows(GameObject panel) {
		return panel.transform.Cast<Transform>()
			.Select(row => Text(row.Find("Name").gameObject) + " " + Text(row.Find("Score").gameObject)).ToArray();
	}

	[Fact]
	public void NewHighScoreIsStoredCleanedAndPaddedAmongTheBestSevenAndListedBestFirst() {
		// P1 to P7, with scores 2, 4, up to 14, fill the seven places.
		for (int points = 1; points <= 7; points++) {
			HighScore.AddNewHighScore("P" + points, points * 2);
		}
		GameObject engine = HoveringLevel();
		Engine.Step();
		GameObject figgo = GameObject.FindGameObjectWithTag("Figgo");
		for (int baby = 0; baby < 5; baby++) {
			// Five contacts with the first Boy01's head give a score of 5, listed padded as "005".
			Engine.Contact("OnCollisionEnter2D", figgo, Head(Spawned("Boy01")[0]));
		}
		ScoreHandler score = engine.GetComponent<ScoreHandler>();
		// The expected entry "AB C D -F_" is this name upper-cased, with ':' and 'é' turned to
		// spaces and cut to ten characters. Its 5 goes above P2's 4, and P1's 2 falls off the
		// list.
		score.highScoreName.text = "ab:c dé-f_long name";
		score.StoreAndShowNewHighScore();
		Assert.Equal("HighScore", Application.loadedLevelName);

		// LoadLevel only records the name and clears the scene, so the test builds the HighScore
		// scene itself and steps once for Start.
		GameObject list = Scenes.Build("HighScore");
		Engine.Step();
		Assert.Equal(new[] { "P7 014", "P6 012", "P5 010", "P4 008", "P3 006", "AB C D -F_ 005", "P2 004" },
			Rows(list.GetComponent<HighScore>().highScoreMainPanel));
	}

	[Fact]
	public void AnEmptyNameStoresNothing() {
		// One contact gives a score of 1. The empty name is expected to hide the panel without
		// storing anything; "x" then stores the score as "001" in item2.
		GameObject engine = HoveringLevel();
		Engine.Step();
		Engine.Contact("OnCollisionEnter2D", GameObject.FindGameObjectWithTag("Figgo"), Head(Spawned("Boy01")[0]));
		ScoreHandler score = engine.GetComponent<ScoreHandler>();
		score.endGameHighScorePanel.SetActive(true);
		score.highScoreName.text = "";
		score.StoreNewHighScoreIfNotEmpty();
		Assert.Empty(DataStore.ReadTupleList(HighScore.HIGHSCORE));
		Assert.False(score.endGameHighScorePanel.activeSelf);
		score.highScoreName.text = "x";
		score.StoreNewHighScoreIfNotEmpty();
		Assert.Equal("001", DataStore.ReadTupleList(HighScore.HIGHSCORE).Single().item2);
	}

	[Fact]
	public void DataStoreReadsBackWhatItWroteAndNothingForMissingKeys() {
		// Missing keys read as 0, false and an empty list. The tuples hold ':', '|', empty and
		// null fields, and each must read back unchanged, null included.
		Assert.Equal(0, DataStore.ReadInt("count"));
		Assert.False(DataStore.ReadBool("flag"));
		Assert.Empty(DataStore.ReadTupleList("list"));
		DataStore.WriteInt("count", 42);
		DataStore.WriteBool("flag", true);
		var list = new List<Tuple<string>> {
			new Tuple<string>("A:B", "", "x|y", null, "2026-12-14 09:30:00"),
			new Tuple<string>("12:", "-1:", null, "published", "")
		};
		DataStore.WriteTupleList("list", list);
		Assert.Equal(42, DataStore.ReadInt("count"));
		Assert.True(DataStore.ReadBool("flag"));
		List<Tuple<string>> read = DataStore.ReadTupleList("list");
		Assert.Equal(2, read.Count);
		for (int i = 0; i < 2; i++) {
			Assert.Equal(new[] { list[i].item1, list[i].item2, list[i].item3, list[i].item4, list[i].item5 },
				new[] { read[i].item1, read[i].item2, read[i].item3, read[i].item4, read[i].item5 });
		}
	}

	static string Root() {
		// Climbs from the test output folder to the one holding Game.slnx, under which the
		// server's build output lies.
		string dir = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(dir, "Game.slnx"))) {
			dir = Path.GetDirectoryName(dir);
		}
		return dir;
	}

	static void WaitFor(Func<bool> done) {
		// Up to 3000 frames, each followed by a 10 ms pause. The stepping matters: Engine.Step
		// skips a coroutine whose current WWW is unfinished, so it resumes only on a later step.
		for (int wait = 0; wait < 3000 && !done(); wait++) {
			Engine.Step();
			Thread.Sleep(10);
		}
	}

	static string[] GlobalRows(GameObject engine) {
		return engine.GetComponent<GlobalHighScoreUIHandler>().highScorePanelTransform.Cast<Transform>()
			.Select(row => string.Join(" ", row.GetComponentsInChildren<UnityEngine.UI.Text>().Select(t => t.text))).ToArray();
	}

	/// <summary>
	/// Leaves the high-score scene for the global one by the given button, and waits for the answer.
	/// </summary>
	static GameObject GlobalHighScore(Action<HighScore> button) {
		// The button loads another scene, and only its name is recorded. The test therefore builds
		// that scene itself and waits for its loading object to be switched off.
		GameObject list = Scenes.Build("HighScore");
		Engine.Step();
		button(list.GetComponent<HighScore>());
		GameObject engine = Scenes.Build(Application.loadedLevelName);
		GameObject loading = engine.GetComponent<GlobalHighScoreCommunication>().loading;
		WaitFor(() => !loading.activeSelf);
		return engine;
	}

	[Fact]
	public void PublishesTheBestLocalScoreOnceAndListsTheServersEntries() {
		// Port 0 lets the system pick a free port, which is then released so the server can bind
		// it.
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
		// BaseDirectory ends in bin/<configuration>/<framework>/. The first GetDirectoryName drops
		// the trailing separator and the second drops the framework folder, so
		// .../bin/Debug/net10.0/ gives Debug.
		string configuration = Path.GetFileName(Path.GetDirectoryName(Path.GetDirectoryName(AppContext.BaseDirectory)));
		string serverDll = Path.Combine(Root(), "stubs", "HighScoreServer", "bin", configuration, "net10.0", "HighScoreServer.dll");
		Process server = Process.Start(new ProcessStartInfo("dotnet", "\"" + serverDll + "\" --urls http://127.0.0.1:" + port) { RedirectStandardOutput = true });
		try {
			// Polls up to 300 times, 100 ms apart, until the server accepts a connection.
			for (int wait = 0; wait < 300; wait++) {
				try {
					new TcpClient("127.0.0.1", port).Close();
					break;
				} catch (SocketException) {
					Thread.Sleep(100);
				}
			}
			// Posts another player's score straight to the server. The request goes to the proxy
			// address, which is the local server.
			WWWForm otherPlayer = new WWWForm();
			otherPlayer.AddField("name", "ZED");
			otherPlayer.AddField("score", "050");
			WWW seeded = new WWW("http://highscores.example/figgohighscore.php", otherPlayer);
			WaitFor(() => seeded.isDone);
			// Of the two local scores, only the best, ANNA's 12, is expected on the server, and
			// the first stored entry is expected to be marked "published" in item4.
			HighScore.AddNewHighScore("ANNA", 12);
			HighScore.AddNewHighScore("BO", 7);

			GameObject published = GlobalHighScore(highScore => highScore.PublishGlobalHighScore());
			Assert.Equal(new[] { "1. ZED 050", "2. ANNA 012" }, GlobalRows(published));
			Assert.Equal("published", DataStore.ReadTupleList(HighScore.HIGHSCORE)[0].item4);

			// Viewing afterwards lists the same two entries, so BO's 7 was never sent.
			GameObject viewed = GlobalHighScore(highScore => highScore.ViewGlobalHighScore());
			Assert.Equal(new[] { "1. ZED 050", "2. ANNA 012" }, GlobalRows(viewed));
		} finally {
			server.Kill(true);
			server.WaitForExit();
		}
		// With the server gone, the request fails: no rows are listed, and "WWW Error" appears in
		// the captured console output.
		GameObject down = GlobalHighScore(highScore => highScore.ViewGlobalHighScore());
		Assert.Empty(GlobalRows(down));
		Assert.Contains("WWW Error", log.ToString());
	}
}
