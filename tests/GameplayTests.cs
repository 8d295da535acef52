using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : SceneTest
{
    readonly GameplayManager manager;
    readonly Timer timer;
    readonly Collider car;

    public GameplayTests()
    {
        manager = new GameObject("GameplayManager").AddComponent<GameplayManager>();
        timer = manager.levelTimer = new GameObject("LevelTimer").AddComponent<Timer>();
        car = new GameObject("CarCollider") { tag = "PlayerCollider" }.AddComponent<Collider>();
        manager.fadeScreen = new GameObject("FadeScreen");
        manager.levelFailedScreen = new GameObject("LevelFailedScreen");
        // Starts hidden so LevelFailed reads false until something fails the level.
        manager.levelFailedScreen.SetActive(false);
        timer.MaxTime = 3600;
        timer.gController = manager.gameObject;
        timer.TimerText = timer.gameObject.AddComponent<Text>();
        timer.HurryText = new GameObject("HurryText");
    }

    bool LevelFailed => manager.levelFailedScreen.activeSelf;

    [Fact]
    public void IntroCameraFadesThenResumesGameplayAndIsDestroyed()
    {
        new GameObject("RCCCanvas").AddComponent<Canvas>().targetDisplay = 1;
        GameObject blackout = new GameObject("Blackout") { tag = "Blackoutscreen" }, black = new GameObject("Black");
        black.transform.parent = blackout.transform;
        // Black starts inactive so the check after Blackouthandler shows that it was switched on.
        black.SetActive(false);
        GameObject intro = new GameObject("RollingCamera");
        Animator animator = intro.AddComponent<Animator>();
        // Disabled here so the check after the first frame shows that the frame turned it on.
        animator.enabled = false;
        intro.AddComponent<Camera>();
        intro.AddComponent<RollingCamera>();
        Play(0.1f);
        Assert.True(animator.enabled);
        intro.SendMessage("Blackouthandler");
        Assert.True(black.activeSelf);

        intro.SendMessage("DisableRollingCam");
        Assert.Equal(0, animator.speed);
        // At 1.1 s after DisableRollingCam the fade screen is off but the timer is still waiting;
        // by 1.4 s the timer runs and the intro camera is destroyed.
        Play(1.1f);
        Assert.False(manager.fadeScreen.activeSelf);
        Assert.False(timer.isRunning);
        Play(0.3f);
        Assert.True(timer.isRunning);
        Assert.False(intro);
    }

    [Fact]
    public void TimeOverFailsTheLevel()
    {
        Play(0.1f);
        // At the rate checked in the pause test, about 60 units a second, 14 runs out after about
        // 0.23 s: not by 0.1 s, but by 0.3 s.
        timer.StartTimer(14);
        Play(0.1f);
        Assert.False(LevelFailed);
        Play(0.2f);
        Assert.True(LevelFailed);
        Assert.False(timer.isRunning);
    }

    [Fact]
    public void TimerWarnsInItsWindowAndPauses()
    {
        Play(5.1f);
        timer.StartTimer(720);
        Play(0.1f);
        // 720 shows as 00:12 after one frame, and the hurry warning is off at 0.1 s, on by 0.5 s
        // and off again by 5.5 s.
        Assert.Equal("00:12", timer.TimerText.text);
        Assert.False(timer.HurryText.activeSelf);
        Play(0.4f);
        Assert.True(timer.HurryText.activeSelf);
        Play(5f);
        Assert.False(timer.HurryText.activeSelf);

        timer.PauseTimer();
        float paused = timer.CurrentTime;
        // A paused timer keeps CurrentTime through a second of frames; once resumed, a second
        // takes off 55 to 65.
        Play(1f);
        Assert.Equal(paused, timer.CurrentTime);
        timer.ResumeTimer();
        Play(1f);
        Assert.InRange(paused - timer.CurrentTime, 55, 65);
    }

    [Fact]
    public void SpeedCameraPaysAtSpeedAndOnlyWarnsWhenSlower()
    {
        RCC_CarControllerV3 controller = car.gameObject.AddComponent<RCC_CarControllerV3>();
        SpeedCameraScript check = new GameObject("SpeedCamera").AddComponent<SpeedCameraScript>();
        // With ReEnableDuration 3 the camera is still hidden at 2.9 s and back at 3.1 s.
        check.ReEnableDuration = 3;
        check.MessageScreen = new GameObject("CoinsPopup");
        check.MessageScreen.AddComponent<Animator>();
        Text message = check.MessageScreen.AddComponent<CoinsEarnedScreen>().Message = check.MessageScreen.AddComponent<Text>();
        // 150 km/h pays 20000 coins into Coins; at 90 the count stays at 20000 and only the
        // message changes.
        controller.speed = 150;
        check.gameObject.SendMessage("OnTriggerEnter", car);
        Assert.Equal(20000, PlayerPrefs.GetInt("Coins"));
        Assert.StartsWith("Congratulations", message.text);
        Assert.False(check.gameObject.activeSelf);
        Play(2.9f);
        Assert.False(check.gameObject.activeSelf);
        Play(0.2f);
        Assert.True(check.gameObject.activeSelf);

        controller.speed = 90;
        check.gameObject.SendMessage("OnTriggerEnter", car);
        Assert.Equal(20000, PlayerPrefs.GetInt("Coins"));
        Assert.StartsWith("You Have Lower Speed", message.text);
    }

    [Fact]
    public void CoinsPopupHidesTwoSecondsAfterItsAnimation()
    {
        GameObject popup = new GameObject("CoinsPopup");
        Animator animator = popup.AddComponent<Animator>();
        animator.enabled = false;
        popup.AddComponent<CoinsEarnedScreen>();
        Play(0.1f);
        // The popup stays up 1.9 s after OnAnimationComplete and is hidden by 2.1 s.
        Assert.True(animator.enabled);
        popup.SendMessage("OnAnimationComplete");
        Play(1.9f);
        Assert.True(popup.activeSelf);
        Play(0.2f);
        Assert.False(popup.activeSelf);
    }

    [Fact]
    public void WaterFailsTheLevelOnlyForThePlayerCollider()
    {
        GameObject water = new GameObject("Water");
        water.AddComponent<GameFailTrigger>();
        // An untagged collider must not fail the level; only the PlayerCollider tag does.
        water.SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<Collider>());
        Assert.False(LevelFailed);
        water.SendMessage("OnTriggerEnter", car);
        Assert.True(LevelFailed);
    }

    [Fact]
    public void FailObjectFailsTheLevelOnTriggerOrCollisionWithItsTag()
    {
        GameObject failer = new GameObject("Spikes");
        failer.AddComponent<LevelFailer>();
        Play(0.1f);
        failer.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Rock") });
        Assert.False(LevelFailed);
        failer.SendMessage("OnCollisionEnter", new Collision { gameObject = car.gameObject });
        Assert.True(LevelFailed);
        // Hiding the screen again lets the trigger path be checked apart from the collision.
        manager.levelFailedScreen.SetActive(false);
        failer.SendMessage("OnTriggerEnter", car);
        Assert.True(LevelFailed);
    }
}
