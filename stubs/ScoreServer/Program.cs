// Stand-in for the game's score server (GameScore.aspx): a small ASP.NET program on loopback that
// answers the scripts' form posts for whatever host they name. Everything it answers is computed
// from what was posted while it runs. Start: dotnet run --project stubs/ScoreServer --urls http://127.0.0.1:5080
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
builder.Logging.ClearProviders();
WebApplication app = builder.Build();
List<Dictionary<string, string>> records = new List<Dictionary<string, string>>();

app.MapPost("/Service/GameScore/GameScore.aspx", async (HttpRequest request) =>
{
    IFormCollection form = await request.ReadFormAsync();
    string Field(string name) => form[name].ToString();
    lock (records)
    {
        switch (Field("Tip"))
        {
            case "KayitHappy":
                records.Add(new[] { "Oyun", "Email", "FaceId", "Score", "Level", "PuanTip", "Name" }.ToDictionary(k => k, Field));
                return "1";
            case "GetTopHappyScore":
                return string.Join("|", Ranking(Field("Oyun"), Field("Level")).Take(10)
                    .Select(p => p.Name + ":" + p.Money + ":" + p.Wins + ":" + p.Losses));
            case "GetUserHappyScore":
                List<Player> ranking = Ranking(Field("Oyun"), Field("Level"));
                int index = ranking.FindIndex(p => p.Id == Field("FaceId"));
                return Field("FaceId") + ":" + (index < 0 ? 0 : ranking[index].Money) + ":" + (index < 0 ? ranking.Count + 1 : index + 1);
            default:
                return string.Empty;
        }
    }
});
app.Run();

// One player a FaceId (the e-mail when there is none), best money first.
List<Player> Ranking(string game, string level) => records
    .Where(r => r["Oyun"] == game && r["Level"] == level && r["PuanTip"] != "-1")
    .GroupBy(r => r["FaceId"] != string.Empty ? r["FaceId"] : r["Email"])
    .Select(g => new Player(g.Key, g.Select(r => r["Name"]).LastOrDefault(n => n != string.Empty) ?? g.Key,
        g.Sum(r => long.TryParse(r["Score"], out long s) ? s : 0), g.Count(r => r["PuanTip"] == "1"), g.Count(r => r["PuanTip"] == "0")))
    .OrderByDescending(p => p.Money).ToList();

record Player(string Id, string Name, long Money, int Wins, int Losses);
