// Stand-in for the game's global high-score server. POST /figgohighscore.php: a form with name and
// score adds that entry; every answer is the list, best first, as name:score|name:score|. Run it
// on this machine with --urls http://127.0.0.1:PORT and point the game at it with
// http_proxy=http://127.0.0.1:PORT.
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

var scores = new List<KeyValuePair<string, string>>();
WebApplication app = WebApplication.Create(args);
app.MapPost("/figgohighscore.php", (HttpRequest request) => {
	IFormCollection form = request.Form;
	lock (scores) {
		int score;
		if (form.ContainsKey("name") && int.TryParse(form["score"], out score)) {
			scores.Add(new KeyValuePair<string, string>(form["name"], form["score"]));
		}
		return string.Concat(scores.OrderByDescending(entry => int.Parse(entry.Value)).Select(entry => entry.Key + ":" + entry.Value + "|"));
	}
});
app.Run();
