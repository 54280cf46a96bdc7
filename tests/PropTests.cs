/*
 * Tests the game's prop and HUD behaviours one scene at a time. Each test builds a few objects
 * with Make, Add or Trigger, sets public fields, advances time with Step or Run, then checks the
 * result, mostly in tuple asserts. Car builds the shared player object. Static fields such as
 * Rate.count, checkpoint.pos and the not_slowdown flags are read or reset directly, so tests rely
 * on that shared state.
 */
using UnityEngine;
using Xunit;
using static Scenes;
using static UnityEngine.EngineHost;

public class PropTests : GameTest
{
    /// <summary>
    /// Builds the player car tagged Player with a BoxCollider, so trigger props have a collider to
    /// report contact with.
    /// </summary>
    static GameObject Car()
    {
        GameObject car = Make("Car", null, "Player");
        car.AddComponent<BoxCollider>();
        return car;
    }

    [Fact]
    public void RatePromptsOnTheThirdCallThenWaitsLongerUntilRatedOrDeclined()
    {
        Rate prompt = Add<Rate>("Rate");
        Animator shown = prompt.gameObject.AddComponent<Animator>();
        Step();
        // Calls Show the given number of times and returns the animator's total trigger count.
        // Each result is therefore cumulative across calls, not a count for that batch.
        int Prompts(int calls)
        {
            for (int i = 0; i < calls; i++) prompt.Show();
            return shown.triggers.Count;
        }
        // The first two calls give no prompt and the third gives one, so the totals are 0 then 1.
        Assert.Equal((0, 1), (Prompts(2), Prompts(1)));
        // After the first prompt, three more calls add none and the fourth adds the second prompt,
        // giving totals of 1 then 2.
        Assert.Equal((1, 2), (Prompts(3), Prompts(1)));
        Application.identifier = "com.example.racing";
        // The rate action's output must carry the identifier set just above in a details?id=
        // query.
        Assert.Contains("details?id=com.example.racing", Output(prompt.rate));
        // After rating, ten more calls add no prompt.
        Assert.Equal(2, Prompts(10));

        // Clears saved prefs and the static counter, so only Never's decline keeps three calls,
        // which would otherwise prompt, from adding a trigger.
        PlayerPrefs.DeleteAll();
        Rate.count = 0;
        prompt.Never();
        Assert.Equal(2, Prompts(3));
    }

    [Fact]
    public void MinimapMarksRoadNodesPlacesTheCarAndTheCameraFollows()
    {
        Draw map = Add<Draw>("Map");
        Transform node = Make("PlaneRoad1", map.transform).transform;
        // Chains four nodes, each a child of the previous one offset (1,0,2), so world positions
        // accumulate to (1,0,2), (2,0,4), (3,0,6) and (4,0,8).
        for (int i = 0; i < 4; i++)
        {
            node = Make("Node", node).transform;
            node.localPosition = new Vector3(1, 0, 2);
        }
        (map.sprite, map.lr, map.carIndecator) = (Resources.Load<GameObject>("Marker"), Make("Markers").transform, Make("Indicator").transform);
        Transform car = Make("Car", null, "1").transform;
        (car.position, car.eulerAngles) = (new Vector3(3, 0, 7), new Vector3(0, 90, 0));
        MinimapScript view = Add<MinimapScript>("MapCamera");
        (view.player, view.transform.position) = (car, new Vector3(0, 50, 0));
        Step();
        // Two markers are expected. The second node at world (2,0,4) maps to local (2,4,0). The
        // third at (3,0,6) maps to (3,6,0), which the assert writes as (3,4,0) after adding
        // (0,-2,0).
        Assert.Equal((2, new Vector3(2, 4, 0), new Vector3(3, 4, 0)), (map.lr.childCount, map.lr.GetChild(0).localPosition, map.lr.GetChild(1).localPosition + new Vector3(0, -2, 0)));
        // The indicator takes the car's x and z as (3,7,0), and a yaw of 90 shows as z rotation
        // 270.
        Assert.Equal((new Vector3(3, 7, 0), 270), (map.carIndecator.localPosition, Mathf.RoundToInt(map.carIndecator.localEulerAngles.z)));
        // The camera copies the car's x and z but keeps its own height of 50.
        Assert.Equal(new Vector3(3, 50, 7), view.transform.position);
    }

    [Fact]
    public void HitPropsGetABodyForASecondThenSettleBackToTriggers()
    {
        GameObject car = Car();
        car.AddComponent<collision_control>();
        GameObject crate = Trigger<BoxCollider>("Crate", "breakable", 0);
        GameObject tree = Trigger<CapsuleCollider>("Tree", "tree", 0);
        AudioSource crash = Add<AudioSource>("TreeSound");
        // Starting slowed shows that a collision brings timeScale back to 1.
        Time.timeScale = 0.5f;
        Run(0.1f);
        // Within 0.1 s of contact, both props stop being triggers, each gains a Rigidbody and the
        // tree sound plays.
        Assert.Equal((1f, false, false, true), (Time.timeScale, crate.GetComponent<BoxCollider>().isTrigger, tree.GetComponent<CapsuleCollider>().isTrigger, crash.isPlaying));
        Assert.True(crate.GetComponent<Rigidbody>() && tree.GetComponent<Rigidbody>());
        // With the car moved away and a second passed, both props are triggers again and have no
        // body.
        car.transform.position = new Vector3(50, 0, 0);
        Run(1.1f);
        Assert.Equal((true, true), (crate.GetComponent<BoxCollider>().isTrigger, tree.GetComponent<CapsuleCollider>().isTrigger));
        Assert.False(crate.GetComponent<Rigidbody>() || tree.GetComponent<Rigidbody>());
    }

    [Fact]
    public void CheckpointKeepsThePoseAndSwitchesOff()
    {
        GameObject point = Trigger<BoxCollider>("Checkpoint", "Untagged", 4);
        point.AddComponent<checkpoint>();
        ParticleSystem sparks = Add<ParticleSystem>("Sparks", point.transform);
        GameObject car = Car();
        (car.transform.position, car.transform.eulerAngles) = (new Vector3(4, 0, 0.5f), new Vector3(0, 30, 0));
        Step();
        Assert.Equal((true, new Vector3(4, 0, 0), 30, true), (sparks.isPlaying, checkpoint.pos, Mathf.RoundToInt(checkpoint.rotation.y), point.activeSelf));
        // The checkpoint is still active right after contact and is switched off within 0.4 s.
        Run(0.4f);
        Assert.False(point.activeSelf);
    }

    [Fact]
    public void JumpRewardsTheCarTimesItAndTimeScaleComesBack()
    {
        Add<CoinManager>("CoinManager");
        Add<car_speed_monitor>("Monitor");
        Trigger<BoxCollider>("Ramp", "Untagged", 10).AddComponent<not_slowdown>();
        Trigger<BoxCollider>("Drop", "Untagged", 20).AddComponent<player_drop_control>();
        Trigger<BoxCollider>("Goal", "Untagged", 30).AddComponent<destination>();
        GameObject car = Car();
        Animator driver = Add<Animator>("player", car.transform);
        Step();
        car.transform.position = new Vector3(10, 0, 0);
        Run(0.1f);
        // Hitting the ramp at x 10 stores 100 coins, fires move then rotate_left, and moves the
        // driver to local x -15.
        Assert.Equal((100, "move,rotate_left", -15f), (PlayerPrefs.GetInt("coins"), string.Join(",", driver.triggers), driver.transform.localPosition.x));
        Assert.True(not_slowdown.monitor_car && not_slowdown.triggered && not_slowdown.touched);
        // Slowed time must return to 1 after touching the drop trigger at x 20.
        Time.timeScale = 0.2f;
        car.transform.position = new Vector3(20, 0, 0);
        Run(0.1f);
        Assert.Equal(1, Time.timeScale);
        Run(1);
        car.transform.position = new Vector3(30, 0, 0);
        // The finish line starts with 1.1, the 0.1 s plus 1 s run after the drop.
        Assert.StartsWith("finish1.1", Output(() => Run(0.1f)));
    }

    [Fact]
    public void BoosterBarShrinksWhileHeldTurnsRedAtTheEndAndSignalsTimeOver()
    {
        TimerSlider bar = Add<TimerSlider>("Booster");
        UnityEngine.UI.Image fill = Add<UnityEngine.UI.Image>("Fill", bar.transform);
        (bar.anim, bar.max, bar.value, bar.normal) = (bar.gameObject.AddComponent<Animator>(), 10, 10, new Color(0, 1, 0));
        bool over = false;
        bar.timeOver = () => over = true;
        booster_control button = Add<booster_control>("Boost");
        // An idle second leaves the value at 10, so the bar only drains while boost is held.
        Run(1);
        Assert.Equal(10, bar.value);
        button.boost_press();
        Run(2);
        // Two held seconds take 10 down to 8, so the fill scale is 0.8 in the normal colour and
        // the last trigger is stop.
        Assert.Equal((0.8f, bar.normal, "stop"), ((float)System.Math.Round(fill.transform.localScale.x, 2), fill.color, bar.anim.triggers[^1]));
        Run(4.5f);
        // After 6.5 s held, the fill is red and timeout has fired, though the value is still 3.5.
        Assert.Equal((Color.red, "timeout"), (fill.color, bar.anim.triggers[^1]));
        button.boost_release();
        Run(1);
        // Once released, draining stops: a further second leaves 3.5 and timeOver has not fired.
        Assert.Equal(3.5f, bar.value, 2);
        Assert.False(over);
        button.boost_press();
        // Four more held seconds exceed the 3.5 left, so the fill reaches zero and timeOver runs.
        Run(4);
        Assert.Equal((true, 0f), (over, fill.transform.localScale.x));
    }

    [Fact]
    public void RampFollowerFollowsThePivotAndLetsGoNearTheDestination()
    {
        Rigidbody body = Add<Rigidbody>("Car");
        body.velocity = new Vector3(10, 0, 0);
        parent_follower follower = body.gameObject.AddComponent<parent_follower>();
        (follower.enabled, follower.destination) = (false, new Vector3(20, 0, 0));
        Animator pivot = Add<Animator>("Pivot");
        Step();
        // setup makes the body kinematic and fires run on the pivot's animator.
        follower.setup(pivot.transform);
        Assert.Equal((true, "run"), (body.isKinematic, pivot.triggers[0]));
        pivot.transform.position = new Vector3(5, 3, 0);
        Step();
        Assert.Equal(pivot.transform.position, body.transform.position);
        // At x 19.5 the pivot is 0.5 from the destination. The follower lets go: the body is
        // dynamic, velocity is (2,0,0) rather than 10, and the follower is disabled.
        pivot.transform.position = new Vector3(19.5f, 0, 0);
        Step();
        Assert.Equal((false, new Vector3(2, 0, 0), false), (body.isKinematic, body.velocity, follower.enabled));
    }

    [Fact]
    public void WheelProbeCastsDownFromTheCentreAndWheelsPastTriggers()
    {
        detect_failure probe = Add<detect_failure>("Car");
        probe.center = Make("Centre", probe.transform).transform;
        probe.wheels = new[] { Make("Wheel", probe.transform).transform };
        probe.wheels[0].localPosition = new Vector3(5, 0, 0);
        // The ground lies 0.6 below the centre, and the water trigger lies 0.6 below the wheel at
        // x 5.
        Make("Ground").AddComponent<BoxCollider>().transform.position = new Vector3(0, -0.6f, 0);
        Trigger<BoxCollider>("Water", "Untagged", 5).transform.position = new Vector3(5, -0.6f, 0);
        Run(4.1f);
        // The centre's cast hits the solid ground, while the wheel's cast finds only the water
        // trigger and returns false.
        Assert.Equal((true, false), (probe.cast_center(), probe.cast_wheel(probe.wheels[0])));
        // Rolling 180 degrees turns the centre's cast away from the ground, so it misses.
        probe.transform.eulerAngles = new Vector3(0, 0, 180);
        Assert.False(probe.cast_center());
    }

    [Fact]
    public void PropsSpinPerFrameAndBlinkEveryHalfSecond()
    {
        Rotator wheel = Add<Rotator>("Wheel");
        Rotator3 fan = Add<Rotator3>("Fan");
        fan.v3 = new Vector3(0, 2, 0);
        SpriteRenderer light = Add<SpriteRenderer>("Light");
        light.gameObject.AddComponent<color_changing_script>();
        Run(0.2f);
        // After 0.2 s the wheel's z angle is 30, the fan's y angle with v3.y of 2 is 20, and the
        // light is cyan.
        Assert.Equal((30, 20, Color.cyan), (Mathf.RoundToInt(wheel.transform.localEulerAngles.z), Mathf.RoundToInt(fan.transform.localEulerAngles.y), light.color));
        // The colour toggles every half second, from cyan to yellow and back.
        Run(0.5f);
        Assert.Equal(Color.yellow, light.color);
        Run(0.5f);
        Assert.Equal(Color.cyan, light.color);
    }
}
