// The start: does the engine's part for one run of the game on the stand-in engine in stubs/.
// Arguments: the level to play (default 1) and the seconds that the drive from the start point to
// the end point takes (default 20). Every figure printed is read back from the game's objects.
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

int level = args.Length > 0 ? int.Parse(args[0]) : 1;
float seconds = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 20;

EngineHost.Register("LevelSelect", Scenes.LevelSelect);
for (int n = 1; n <= 15; n++) EngineHost.Register("Level" + n, Scenes.Level);
SceneManager.LoadScene("LevelSelect");
EngineHost.Run(0.1f);

Object.FindObjectsOfType<LevelManager>().First(b => b.label.text == "" + level).LoadLevel();
if (!Object.FindObjectOfType<LoadManager>().isLoading)
{
    System.Console.WriteLine("Level " + level + " is locked.");
    return;
}
while (Application.loadedLevelName != "Level" + level) EngineHost.Step();
EngineHost.Step();

Instruction briefing = Object.FindObjectOfType<Instruction>();
foreach (Text line in new[] { briefing.levelnm, briefing.line1, briefing.line2, briefing.line3 }) System.Console.WriteLine(line.text);
briefing.Ok();
Object.FindObjectOfType<User>().sv(1);
foreach (string point in new[] { "StartPoint", "Coin1", "Coin2", "SavePoint" }) Scenes.Drive(point);
EngineHost.Run(seconds);
Scenes.Drive("EndPoint");
CoinCounter2 counter = Object.FindObjectOfType<CoinCounter2>();
while (counter.no < CoinCounter.no || !GameObject.Find("LevelComplete").GetComponent<Canvas>().enabled) EngineHost.Step();

Transform stars = Object.FindObjectOfType<Rating>().transform;
System.Console.WriteLine("Time: " + Object.FindObjectOfType<Timer>().timerText.text);
System.Console.WriteLine("Stars: " + Enumerable.Range(0, stars.childCount).Count(i => stars.GetChild(i).gameObject.activeSelf));
System.Console.WriteLine("Coins: " + GameObject.FindGameObjectWithTag("CoinContainer").transform.GetChild(0).GetComponent<Text>().text);
System.Console.WriteLine("Counted up: " + counter.coin.text);
System.Console.WriteLine("Wallet: " + PlayerPrefs.GetInt("coins"));

Object.FindObjectOfType<ChangeLevel>().LoadLevel("LevelSelect");
EngineHost.Run(0.1f);
foreach (LevelManager button in Object.FindObjectsOfType<LevelManager>()) System.Console.WriteLine("Level " + button.label.text + ": " + Scenes.State(button));
