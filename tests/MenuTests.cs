using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;
using static UnityEngine.EngineHost;

public class MenuTests : GameTest
{
    [Fact]
    public void FirstStartGrantsTheWalletOnce()
    {
        // Coins seeds 1000 only when no balance is saved. The second Coins must leave the saved 5
        // alone.
        Add<Coins>("Coins");
        Step();
        Assert.Equal(1000, PlayerPrefs.GetInt("coins"));
        PlayerPrefs.SetInt("coins", 5);
        Add<Coins>("Coins");
        Step();
        Assert.Equal(5, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void WalletShowsAddsAndSpendsOnlyWhatItHolds()
    {
        PlayerPrefs.SetInt("coins", 50);
        Text hud = Add<Text>("Wallet", null, "CoinText");
        Animator container = Add<Animator>("CoinContainer", null, "CoinContainer");
        Add<CoinManager>("CoinManager");
        Step();
        Assert.Equal("50", hud.text);
        CoinManager.AddCoins(25);
        Assert.Equal(("75", 25), (hud.text, CoinManager.GetCurrentCoins()));
        // 75 cannot cover 100, so a failed grab must leave both the label and the saved balance
        // unchanged.
        Assert.False(CoinManager.GrabCoins(100));
        Assert.Equal(("75", 75), (hud.text, PlayerPrefs.GetInt("coins")));
        // 75 - 70 = 5. A grab that fits is taken from the saved balance and from the label.
        Assert.True(CoinManager.GrabCoins(70));
        Assert.Equal(("5", 5), (hud.text, PlayerPrefs.GetInt("coins")));
        // Critical fires exactly one trigger on the container's animator.
        CoinManager.Critical();
        Assert.Equal("Active", container.triggers.Single());
    }

    [Fact]
    public void PaintColourIsSavedAndShownOnEveryRendererAndMark()
    {
        PlayerPrefs.SetInt("CarColor", 3);
        Material[] paints = Enumerable.Range(0, 7).Select(i => new Material()).ToArray();
        GameObject[] car = Makes(7), preview = Makes(3), ragged = Makes(3), marks = Makes(7);
        foreach (GameObject body in car.Concat(preview).Concat(ragged)) body.AddComponent<MeshRenderer>();
        ColorScript paint = Add<ColorScript>("Paint");
        (paint.mate, paint.obj) = (paints, car);
        ShowColor show = Add<ShowColor>("Preview");
        (show.mate, show.obj) = (paints, preview);
        ShowSelect2 select = Add<ShowSelect2>("Marks");
        select.selectimage = marks;
        RaggedColor rag = Add<RaggedColor>("Ragged");
        (rag.mate, rag.obj) = (paints, ragged);
        Step();
        // Saved colours count from 1, so CarColor 3 puts paints[2] on every renderer and leaves
        // mark 2 shown.
        Assert.All(car.Concat(preview).Concat(ragged), body => Assert.Same(paints[2], body.GetComponent<MeshRenderer>().material));
        Assert.Equal("2", Shown(marks));
        // Colour and mark are separate calls. Saving 5 maps to paints[4] and mark 4.
        paint.SelectColor5();
        select.btn5();
        Assert.Equal(5, PlayerPrefs.GetInt("CarColor"));
        Assert.All(car, body => Assert.Same(paints[4], body.GetComponent<MeshRenderer>().material));
        Assert.Equal("4", Shown(marks));
    }

    [Fact]
    public void TyreChoiceShowsOneSetAndOneMark()
    {
        PlayerPrefs.SetInt("CarTyer", 2);
        ChangeTyer tyres = Add<ChangeTyer>("Wheels");
        for (int i = 0; i <= 5; i++) Make("Set" + i, tyres.transform);
        // wheels skips child 0, so Set0 is never one of the choices.
        tyres.wheels = Enumerable.Range(1, 5).Select(i => tyres.transform.GetChild(i).gameObject).ToArray();
        GameObject[] models = Makes(5), marks = Makes(5);
        Add<ShowTyer>("Models").Tyres = models;
        ShowSelect select = Add<ShowSelect>("Marks");
        select.selectimage = marks;
        Step();
        // CarTyer 2 maps to index 1 in wheels, models and marks alike, and only that one of each
        // is active.
        Assert.Equal(("1", "1", "1"), (Shown(tyres.wheels), Shown(models), Shown(marks)));
        tyres.SelectTyer4();
        select.btn4();
        Assert.Equal(4, PlayerPrefs.GetInt("CarTyer"));
        // Saving 4 moves both the wheel set and the mark to index 3.
        Assert.Equal(("3", "3"), (Shown(tyres.wheels), Shown(marks)));
    }

    [Fact]
    public void SpecificationShowsTheCarsNamePriceAndBars()
    {
        // current_car is static. It is put back to 0 at the end so later tests start from car 0.
        CarManager.current_car = 1;
        SpecificationScript spec = Add<SpecificationScript>("Specification");
        (spec.nm, spec.ps, spec.speed, spec.control) = (Add<Text>("Name"), Add<Text>("Price"), Makes(8), Makes(8));
        Step();
        // Bars light up from index 0: five speed and six control bars for car 1, six and eight for
        // car 3.
        Assert.Equal(("OffRoad Jeep", "5000", "0,1,2,3,4", "0,1,2,3,4,5"), (spec.nm.text, spec.ps.text, Shown(spec.speed), Shown(spec.control)));
        spec.Car3();
        Assert.Equal(("Monster Buggy", "8000", "0,1,2,3,4,5", "0,1,2,3,4,5,6,7"), (spec.nm.text, spec.ps.text, Shown(spec.speed), Shown(spec.control)));
        CarManager.current_car = 0;
    }

    [Fact]
    public void SoundToggleSavesAndStartsOrStopsTheEngineSound()
    {
        AudioSource engine = Add<AudioSource>("Car", null, "1");
        engine.gameObject.AddComponent<CarAudio>();
        Image icon = Add<Image>("Sound");
        Sprite on = icon.sprite = new Sprite();
        SoundManager sound = icon.gameObject.AddComponent<SoundManager>();
        sound.off = new Sprite();
        Step();
        sound.FlipSound();
        // Sound stores 1 for muted. The first flip saves 1, shows the off sprite and stops the
        // engine source.
        Assert.Equal((1, sound.off, false), (PlayerPrefs.GetInt("Sound"), icon.sprite, engine.isPlaying));
        sound.FlipSound();
        Assert.Equal((0, on, true), (PlayerPrefs.GetInt("Sound"), icon.sprite, engine.isPlaying));
    }

    [Fact]
    public void MusicToggleSavesSwitchesTheBackgroundAndTaps()
    {
        AudioSource background = Add<AudioSource>("background_sound");
        AudioSource taps = Add<AudioSource>("Taps");
        SoundNew tapper = taps.gameObject.AddComponent<SoundNew>();
        tapper.Tap = new AudioClip();
        Image icon = Add<Image>("Music");
        Sprite on = icon.sprite = new Sprite();
        Music_Manager music = icon.gameObject.AddComponent<Music_Manager>();
        music.off = new Sprite();
        Step();
        music.FlipSound();
        // Music also stores 1 for off and disables the background source. The flip itself still
        // plays one tap.
        Assert.Equal((1, false, music.off), (PlayerPrefs.GetInt("Music"), background.enabled, icon.sprite));
        Assert.Equal(new[] { tapper.Tap }, taps.oneShots);
        music.FlipSound();
        Assert.Equal((0, true, on), (PlayerPrefs.GetInt("Music"), background.enabled, icon.sprite));
    }

    [Fact]
    public void EveryButtonTapsOncePerClickWhileSoundIsOn()
    {
        Button play = Add<Button>("Play"), shop = Add<Button>("Shop");
        AudioSource taps = Add<AudioSource>("Taps");
        taps.gameObject.AddComponent<SoundNew>().Tap = new AudioClip();
        Step();
        play.onClick.Invoke();
        shop.onClick.Invoke();
        // Each click taps once, so two buttons give two one-shots.
        Assert.Equal(2, taps.oneShots.Count);
        // Sound changes after Step, so the mute has to be read on each click, not when listeners
        // are attached.
        PlayerPrefs.SetInt("Sound", 1);
        play.onClick.Invoke();
        Assert.Equal(2, taps.oneShots.Count);
    }
}
