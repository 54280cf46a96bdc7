// Shared by the tests: each one starts from an empty scene and PlayerPrefs on the stand-in engine,
// with the game's static state as a new run has it. The tests share that state, so they run one
// at a time.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    protected GameTest()
    {
        EngineHost.Reset();
        GameState.Pause();
        LevelManager.CurruntLevel = 1;
        MapManager.index = 0;
        CoinCounter.isSave = 0;
        Buttons_Event.saveMe = false;
        booster_control.boostclick = false;
        not_slowdown.monitor_car = false;
        car_speed_monitor.time = 0;
    }

    protected static GameObject[] Makes(int count)
    {
        return Enumerable.Range(0, count).Select(i => Scenes.Make("" + i)).ToArray();
    }

    /// <summary>The indexes of the objects that are active, as "0,2".</summary>
    protected static string Shown(params GameObject[] objects)
    {
        return string.Join(",", Enumerable.Range(0, objects.Length).Where(i => objects[i].activeSelf));
    }

    protected static string Shown(Transform parent)
    {
        return Shown(Enumerable.Range(0, parent.childCount).Select(i => parent.GetChild(i).gameObject).ToArray());
    }

    /// <summary>What the action writes to standard output.</summary>
    protected static string Output(Action action)
    {
        TextWriter standard = Console.Out;
        StringWriter written = new StringWriter();
        Console.SetOut(written);
        try { action(); } finally { Console.SetOut(standard); }
        return written.ToString();
    }
}
