// The scenes of the start, built in code: only the objects that the game's scripts look up, by the
// names and tags that src/ uses, with the real classes from src/ on the stand-in engine.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static GameObject Make(string name, Transform parent = null, string tag = "Untagged")
    {
        GameObject g = new GameObject(name) { tag = tag };
        g.transform.parent = parent;
        return g;
    }

    public static T Add<T>(string name, Transform parent = null, string tag = "Untagged") where T : Component, new()
    {
        return Make(name, parent, tag).AddComponent<T>();
    }

    /// <summary>
    /// The level select: three panels of five level buttons, which PanelManager numbers 1 to 15,
    /// the loading screen and Back.
    /// </summary>
    public static void LevelSelect()
    {
        Add<Back>("Back");
        LoadManager loader = Add<LoadManager>("Loading");
        loader.gameObject.AddComponent<Canvas>().enabled = false;
        loader.img = Make("Bar", loader.transform).transform;
        Transform panels = Make("Panels").transform;
        for (int panel = 0; panel < 3; panel++)
        {
            Transform buttons = Add<PanelManager>("Panel" + panel, panels).transform;
            for (int b = 0; b < 5; b++)
            {
                GameObject button = Make("Button" + b, buttons);
                button.AddComponent<LevelManager>();
                // The lock (3), the open mark (4) and child 10 show, the stars (5 to 9) hide, until
                // LevelManager.Start sets the state.
                for (int i = 0; i <= 10; i++) Make("" + i, button.transform).SetActive(i < 5 || i == 10);
                button.transform.GetChild(2).gameObject.AddComponent<Text>();
            }
        }
    }

    /// <summary>What a level's button shows: locked, open, or the stars among children 7 to 9.</summary>
    public static string State(LevelManager button)
    {
        Transform t = button.transform;
        if (t.GetChild(3).gameObject.activeSelf) return "locked";
        if (t.GetChild(4).gameObject.activeSelf) return "open";
        int stars = 0;
        for (int i = 7; i <= 9; i++) if (t.GetChild(i).gameObject.activeSelf) stars++;
        return stars + " stars";
    }

    /// <summary>A level: the car and its controls, the course's triggers along x, the HUD and the screens.</summary>
    public static void Level()
    {
        GameObject car = Make("Car", null, "Player");
        car.AddComponent<Rigidbody>();
        car.AddComponent<BoxCollider>();
        car.AddComponent<Animator>();
        car.AddComponent<CoinCounter>();
        User user = car.AddComponent<User>();
        user.steering = Add<Steering>("Steering").gameObject;
        user.gear = Add<Image>("Gear");
        user.brek = Add<Image>("Brake");
        user.gearPress = new Sprite();
        user.gearUnpress = new Sprite();
        user.brekPress = new Sprite();
        user.brekUnpress = new Sprite();
        Add<ParticleSystem>("ps1");
        Add<ParticleSystem>("ps2");

        Add<Timer>("Timer").timerText = Add<Text>("TimerText");
        Add<Animator>("Timer1");
        Instruction briefing = Add<Instruction>("Instruction");
        briefing.gameObject.AddComponent<Canvas>().enabled = false;
        briefing.LevelNo = LevelManager.CurruntLevel;
        briefing.levelnm = Add<Text>("LevelName", briefing.transform);
        briefing.line1 = Add<Text>("Line1", briefing.transform);
        briefing.line2 = Add<Text>("Line2", briefing.transform);
        briefing.line3 = Add<Text>("Line3", briefing.transform);

        Trigger<BoxCollider>("StartPoint", "StartPoint", 10);
        Trigger<SphereCollider>("Coin1", "coin", 20).AddComponent<Animator>().enabled = false;
        Trigger<SphereCollider>("Coin2", "coin", 30).AddComponent<Animator>().enabled = false;
        Trigger<BoxCollider>("SavePoint", "Save", 40);
        Add<ParticleSystem>("Particles", Trigger<BoxCollider>("Checkpoint", "Untagged", 40).AddComponent<checkpoint>().transform);
        Trigger<BoxCollider>("EndPoint", "EndPoint", 60);
        Make("SavepointPartical");
        Add<Animator>("SavepointImage");
        foreach (string sound in new[] { "CoinSound", "SavepointSound", "GamewinSound", "GetcoinSound", "background_sound", "RespawnSound", "GameoverSound" })
            Add<AudioSource>(sound);

        Add<Text>("CoinNumber", Add<Animator>("CoinContainer", null, "CoinContainer").transform).text = "0";
        Add<Text>("Wallet", null, "CoinText");
        Add<CoinManager>("CoinManager");
        GameObject complete = Make("LevelComplete");
        complete.AddComponent<Canvas>().enabled = false;
        complete.AddComponent<CoinCounter2>().coin = Add<Text>("Coins", complete.transform);
        complete.AddComponent<ChangeLevel>();
        Transform stars = Add<Rating>("Stars", complete.transform).transform;
        for (int i = 0; i < 3; i++) Make("Star", stars);
        Add<Canvas>("GameOver_Canvas").enabled = false;
        Add<Buttons_Event>("SaveMe", Add<Animator>("RespawnObject").transform).gameObject.SetActive(false);
    }

    /// <summary>A trigger of the given shape, at x on the course.</summary>
    public static GameObject Trigger<T>(string name, string tag, float x) where T : Collider, new()
    {
        GameObject g = Make(name, null, tag);
        g.transform.position = new Vector3(x, 0, 0);
        g.AddComponent<T>().isTrigger = true;
        return g;
    }

    /// <summary>Moves the car into the named trigger and runs a tenth of a second.</summary>
    public static void Drive(string point)
    {
        GameObject.FindGameObjectWithTag("Player").transform.position = GameObject.Find(point).transform.position;
        EngineHost.Run(0.1f);
    }
}
