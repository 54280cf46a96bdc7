using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;
using static UnityEngine.EngineHost;
using static UnityEngine.Object;

public class LevelSelectTests : GameTest
{
    [Fact]
    public void LevelSelectShowsRatesAndLoadsOnlyReachableLevels()
    {
        LevelManager.setReachable(2);
        PlayerPrefs.SetInt("Level01", 3);
        LevelSelect();
        Step();
        LevelManager[] buttons = FindObjectsOfType<LevelManager>();
        Assert.Equal(Enumerable.Range(1, 15).Select(n => "" + n), buttons.Select(b => b.label.text));
        Assert.Equal(new[] { "2 stars", "open", "locked" }, buttons.Take(3).Select(State));
        buttons[2].LoadLevel();
        Assert.False(FindObjectOfType<LoadManager>().isLoading);
        buttons[1].LoadLevel();
        Assert.False(FindObjectOfType<Back>().enabled);
        Run(0.1f);
        Assert.Equal("Level2", Application.loadedLevelName);

        Add<SelectLevel>("Select");
        Press(KeyCode.Escape);
        Step();
        Assert.Equal("Home", Application.loadedLevelName);

        (CoinCounter.isSave, Buttons_Event.saveMe) = (1, true);
        Add<ChangeLevel>("Next").LoadLevel("Level3");
        Step();
        Assert.Equal(("Level3", 0, false, 4), (Application.loadedLevelName, CoinCounter.isSave, Buttons_Event.saveMe, Back.no));
    }

    [Fact]
    public void LoadingScreenSlidesItsBarWithTheLoad()
    {
        LevelSelect();
        Step();
        LoadManager loader = FindObjectOfType<LoadManager>();
        loader.StartLoading("Level1");
        Assert.True(loader.GetComponent<Canvas>().enabled);
        string bar = "";
        while (Application.loadedLevelName != "Level1")
        {
            Step();
            bar += Mathf.RoundToInt(loader.img.localPosition.x) + " ";
        }
        Assert.Equal("-800 -640 -480 -320 -160 ", bar);
    }

    [Fact]
    public void ProgressAdvancesImprovesRatesAndCountsStars()
    {
        // The level select leaves reachable levels at state 1 (open, no stars).
        PlayerPrefs.SetInt("Level01", 1);
        LevelManager.SetRate(3);
        LevelManager.SetRate(2);
        Assert.Equal((3, 2), (LevelManager.GetRate(), PlayerPrefs.GetInt("Collection")));
        LevelManager.Upgrade();
        LevelManager.Upgrade();
        Assert.Equal(2, LevelManager.reachableLevel());

        // Next reaches level 2 with its state still 0.
        LevelManager.Next();
        LevelManager.SetRate(4);
        Assert.Equal((2, 5, 5), (LevelManager.CurruntLevel, LevelManager.CollectedStars(), PlayerPrefs.GetInt("Collection")));

        LevelManager.CurruntLevel = 15;
        LevelManager.Next();
        Assert.Equal((1, 1, 1), (MapManager.index, LevelManager.CurruntLevel, LevelManager.reachableLevel()));
    }
}
