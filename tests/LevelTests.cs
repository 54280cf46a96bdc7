using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using static Scenes;
using static UnityEngine.EngineHost;
using static UnityEngine.Object;

public class LevelTests : GameTest
{
    static Transform Car { get { return GameObject.FindGameObjectWithTag("Player").transform; } }

    static bool Shows(string canvas) { return GameObject.Find(canvas).GetComponent<Canvas>().enabled; }

    [Fact]
    public void BriefingShowsTheLevelsBandsUntilOk()
    {
        LevelManager.CurruntLevel = 3;
        Level();
        Step();
        Instruction briefing = FindObjectOfType<Instruction>();
        Assert.True(Shows("Instruction"));
        Assert.Equal(new[] { "Level 3", "Finish in less than 50 Seconds", "Finish in 50 Seconds to 1:10 Minutes", "Finish in more than 1:10 Minutes" },
            new[] { briefing.levelnm, briefing.line1, briefing.line2, briefing.line3 }.Select(t => t.text));
        briefing.Ok();
        Assert.Equal((false, true, 7), (Shows("Instruction"), GameState.isPlaying(), Back.no));
    }

    [Fact]
    public void ControlsSetTheInputsSpritesParticlesCameraAndWheel()
    {
        Level();
        Step();
        User user = FindObjectOfType<User>();
        ParticleSystem exhaust = GameObject.Find("ps1").GetComponent<ParticleSystem>();
        user.sv(1);
        Assert.Equal((1f, user.gearPress, true), (User.vertical, user.gear.sprite, exhaust.isPlaying));
        user.rv();
        Assert.Equal((0f, user.gearUnpress, false), (User.vertical, user.gear.sprite, exhaust.isPlaying));
        user.sv(-1);
        Assert.Equal((-1f, user.brekPress), (User.vertical, user.brek.sprite));
        user.setReverse();
        Assert.Equal((true, "backcamera"), (User.isReverse, Car.GetComponent<Animator>().triggers.Last()));

        Steering wheel = FindObjectOfType<Steering>();
        wheel.OnPointerDown(new PointerEventData { position = new Vector2(0, 100) });
        wheel.OnDrag(new PointerEventData { position = new Vector2(100, 0) });
        Step();
        Assert.Equal(0.5f, User.horizontal, 3);
        Assert.Equal(270, wheel.transform.localEulerAngles.z, 3);
        wheel.OnPointerUp(null);
        user.steering.SetActive(false);
        user.sh(-1);
        Step();
        Assert.Equal((0f, -1f), (Steering.axis, User.horizontal));
    }

    [Fact]
    public void TimerCountsUpOnlyWhilePlaying()
    {
        Timer timer = Add<Timer>("Timer");
        (timer.timerText, timer.maxtime) = (Add<Text>("Text"), 58);
        Step();
        Assert.Equal(("00:58", false), (timer.timerText.text, timer.enabled));
        Run(2);
        Assert.Equal((58f, true), (timer.maxtime, timer.enabled));
        GameState.Play();
        Run(3.5f);
        Assert.Equal("01:01", timer.timerText.text);
        GameState.Pause();
        Run(1);
        Assert.Equal("01:01", timer.timerText.text);
    }

    [Fact]
    public void CoinsCountOnceStartPointStartsTheTimerSavePointKeepsTheTime()
    {
        Level();
        Step();
        Timer timer = FindObjectOfType<Timer>();
        Drive("StartPoint");
        Assert.True(timer.enabled);
        Assert.Equal("play", GameObject.Find("Timer1").GetComponent<Animator>().triggers.Single());
        Drive("Coin1");
        Assert.Equal((1, "1", true), (CoinCounter.no, GameObject.Find("CoinNumber").GetComponent<Text>().text, GameObject.Find("CoinSound").GetComponent<AudioSource>().isPlaying));
        Assert.Null(GameObject.Find("Coin1"));
        timer.maxtime = 12.6f;
        Drive("SavePoint");
        Assert.Equal((1, 13f), (CoinCounter.isSave, CoinCounter.SavedTime));
        Assert.Null(GameObject.Find("SavepointPartical"));
    }

    [Fact]
    public void LevelCompleteFreezesRatesUnlocksCollectsAndCredits()
    {
        PlayerPrefs.SetInt("coins", 1000);
        PlayerPrefs.SetInt("Level01", 1);
        Level();
        Step();
        FindObjectOfType<Instruction>().Ok();
        foreach (string point in new[] { "StartPoint", "Coin1", "Coin2" }) Drive(point);
        Run(10);
        Drive("EndPoint");
        Run(3);
        Assert.Equal((RigidbodyConstraints.FreezeAll, false, true), (Car.GetComponent<Rigidbody>().constraints, GameState.isPlaying(), Shows("LevelComplete")));
        Assert.Equal("0,1,2", Shown(FindObjectOfType<Rating>().transform));
        Assert.Equal((4, 2, 3), (LevelManager.GetRate(), LevelManager.reachableLevel(), PlayerPrefs.GetInt("Collection")));
        Assert.Equal(("200", 1200), (FindObjectOfType<CoinCounter2>().coin.text, PlayerPrefs.GetInt("coins")));
    }

    [Theory]
    [InlineData(1, 24.9f, 3)]
    [InlineData(1, 25, 2)]
    [InlineData(1, 39.9f, 2)]
    [InlineData(1, 40, 1)]
    [InlineData(3, 65, 2)]
    [InlineData(3, 72, 1)]
    public void StarsFollowTheLevelsTimeBandsAtTheirLimits(int level, float time, int stars)
    {
        LevelManager.CurruntLevel = level;
        Level();
        Step();
        FindObjectOfType<Timer>().maxtime = time;
        Drive("EndPoint");
        Run(1);
        Assert.Equal((stars, stars + 1), (CoinCounter.checkStar, LevelManager.GetRate()));
        Assert.Equal(string.Join(",", Enumerable.Range(0, stars)), Shown(FindObjectOfType<Rating>().transform));
    }

    [Theory]
    [InlineData(1, 1, false)]
    [InlineData(4, 1, true)]
    [InlineData(1, 2, true)]
    public void RespawnIsOfferedAfterALateOrSecondSavePointElseGameOver(int level, int save, bool offered)
    {
        LevelManager.CurruntLevel = level;
        Level();
        Step();
        GameState.Play();
        CoinCounter.isSave = save;
        FindObjectOfType<User>().ShowGameOver();
        Run(2.1f);
        Assert.Equal((offered, !offered, offered), (GameObject.Find("SaveMe") != null, Shows("GameOver_Canvas"), GameState.isPlaying()));
        Run(4.5f);
        Assert.Equal((true, false, false), (Shows("GameOver_Canvas"), FindObjectOfType<Timer>().enabled, GameState.isPlaying()));
        // Retry: the new level's timer waits for Ok.
        Register("Level" + level, Level);
        FindObjectOfType<ChangeLevel>().LoadLevel("Level" + level);
        Run(2);
        Assert.Equal("00:00", FindObjectOfType<Timer>().timerText.text);
    }

    [Fact]
    public void AcceptedRespawnPutsTheCarAtTheCheckpointWithTheSavedTime()
    {
        LevelManager.CurruntLevel = 4;
        Level();
        Step();
        GameState.Play();
        Timer timer = FindObjectOfType<Timer>();
        Drive("StartPoint");
        (timer.maxtime, Car.eulerAngles) = (7.4f, new Vector3(0, 90, 0));
        Drive("SavePoint");
        (Car.position, Car.eulerAngles) = (new Vector3(99, 0, 0), Vector3.zero);
        FindObjectOfType<User>().ShowGameOver();
        Run(3);
        FindObjectOfType<Buttons_Event>().SaveMe();
        Assert.Equal((7f, 40f, 90), (timer.maxtime, Car.position.x, Mathf.RoundToInt(Car.eulerAngles.y)));
        Run(5);
        Assert.Equal((false, null), (Shows("GameOver_Canvas"), GameObject.Find("SaveMe")));
        // A second failure that is not accepted ends in the game over.
        FindObjectOfType<User>().ShowGameOver();
        Run(2.1f);
        Assert.NotNull(GameObject.Find("SaveMe"));
        Run(4.5f);
        Assert.Equal((true, false, false), (Shows("GameOver_Canvas"), timer.enabled, GameState.isPlaying()));
    }

    [Fact]
    public void StuckCarGetsTheRespawnButtonAfterFourSecondsOfContact()
    {
        Make("Body", null, "1");
        Critical critical = Add<Critical>("Critical");
        critical.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        critical.buttonRespawn = Add<Buttons_Event>("Respawn").gameObject;
        critical.buttonRespawn.SetActive(false);
        GameObject rock = Make("Rock");
        rock.AddComponent<BoxCollider>();
        Run(3.9f);
        Assert.False(critical.buttonRespawn.activeSelf);
        Run(0.2f);
        Assert.True(critical.buttonRespawn.activeSelf);
        rock.transform.position = new Vector3(10, 0, 0);
        Run(0.1f);
        Assert.False(critical.buttonRespawn.activeSelf);

        Rigidbody car = Add<Rigidbody>("Car", null, "Player");
        car.velocity = new Vector3(5, 0, 0);
        (checkpoint.pos, checkpoint.rotation) = (new Vector3(3, 0, 4), new Vector3(0, 180, 0));
        critical.buttonRespawn.GetComponent<Buttons_Event>().Respawn();
        Assert.Equal((new Vector3(3, 0, 4), 180, Vector3.zero), (car.transform.position, Mathf.RoundToInt(car.transform.eulerAngles.y), car.velocity));
    }

    [Fact]
    public void PauseFreezesAndPinsUntilPlay()
    {
        Animator animator = Add<Animator>("Bird");
        Rigidbody2D body = animator.gameObject.AddComponent<Rigidbody2D>();
        body.velocity = new Vector2(3, 0);
        animator.gameObject.AddComponent<Pause>();
        (animator.transform.position, animator.transform.eulerAngles) = (new Vector3(1, 2, -2), new Vector3(0, 0, 35));
        Step();
        Assert.Equal((false, RigidbodyConstraints2D.FreezeAll), (animator.enabled, body.constraints));
        (animator.transform.position, animator.transform.eulerAngles) = (new Vector3(5, 5, 0), Vector3.zero);
        Step();
        GameState.Play();
        Step();
        Assert.Equal((new Vector3(1, 2, -2), 35), (animator.transform.position, Mathf.RoundToInt(animator.transform.eulerAngles.z)));
        Assert.Equal((true, RigidbodyConstraints2D.None, 3f), (animator.enabled, body.constraints, body.velocity.x));
    }
}
