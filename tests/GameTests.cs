/*
 * Checks the game scripts against the stub engine with xUnit. Each test builds its own objects
 * through Make and Hidden, fires triggers through Enter with a tagged collider, and drives Start,
 * Update and timed calls with GameObject.Frame. xUnit makes a new instance per test, so the
 * constructor resets the scene list, the time scale and the captured Console output every time.
 * PlayerPrefs, CoinTriiger.Coins and the ad stubs stay static across tests, which is why several
 * tests set those values first.
 */
using System;
using System.IO;
using FluffyUnderware.Curvy.Controllers;
using Heyzap;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class: the tests share the engine's static state, so none may run in parallel.
public class GameTests
{
	/// <summary>
	/// Debug.Log in the stub writes to Console, so this writer collects everything the scripts log
	/// for the asserts on log.ToString().
	/// </summary>
	StringWriter log = new StringWriter();

	public GameTests()
	{
		Console.SetOut(log);
		SceneManager.LoadScene(1);
		// A test that paused time would otherwise leave the next test's frames with a deltaTime of
		// zero.
		Time.timeScale = 1;
	}

	static T Make<T>() where T : Component, new() { return new GameObject("").AddComponent<T>(); }

	static GameObject Hidden()
	{
		GameObject panel = new GameObject("");
		panel.SetActive(false);
		return panel;
	}

	/// <summary>
	/// SendMessage does nothing when the trigger's object is inactive, which is how a coin that hid
	/// itself stops counting.
	/// </summary>
	static void Enter(Component trigger, string tag)
	{
		Collider other = Make<Collider>();
		other.gameObject.tag = tag;
		trigger.gameObject.SendMessage("OnTriggerEnter", other);
	}

	[Fact]
	public void AutoRotateTurnsUnlessPaused()
	{
		AutoRotate prop = Make<AutoRotate>();
		prop.Move = new Vector3(0, 90, 0);
		prop.speed = 2;
		GameObject.Frame(0.5F);
		Time.timeScale = 0;
		GameObject.Frame(0.5F);
		// The 90 matches Move.y times speed times the first frame's 0.5 s, 90 × 2 × 0.5; the
		// paused frame, with deltaTime 0, must add nothing.
		Assert.Equal(90, prop.transform.eulerAngles.y);
	}

	[Fact]
	public void PlayerCatchesEachCoinOnceAndTheHudShowsIt()
	{
		CoinTriiger.Coins = 0;
		coins_manger hud = Make<coins_manger>();
		hud.coins_text = Make<Text>();
		hud.Objective = new GameObject("");
		CoinTriiger coin = Make<CoinTriiger>();
		// The Racing entry is ignored, the first Cars entry counts and hides the coin, the repeat
		// finds it inactive, and the fresh coin makes the total 2.
		Enter(coin, "Racing");
		Enter(coin, "Cars");
		Enter(coin, "Cars");
		Enter(Make<CoinTriiger>(), "Cars");
		Time.timeScale = 0;
		hud.ObjectiveOk();
		GameObject.Frame(0.02F);
		Assert.Equal("Catch Coins :2", hud.coins_text.text);
		Assert.False(hud.Objective.activeSelf);
	}

	[Theory]
	[InlineData(false, 20)]
	[InlineData(true, 26)]
	public void SpeedZonesSetTheRivalsSpeedForRivalsOnly(bool increase, float speed)
	{
		// dynamic lets one body set the same three fields on either trigger class.
		dynamic zone = increase ? Make<IncreaseSpeedTrigger>() : (dynamic)Make<SpeedTrigger>();
		SplineController[] cars = { Make<SplineController>(), Make<SplineController>(), Make<SplineController>() };
		zone.RedCar = cars[0].gameObject;
		zone.BlueCar = cars[1].gameObject;
		zone.OrangeCar = cars[2].gameObject;
		Enter(zone, "Cars");
		Assert.Equal(0, cars[0].Speed);
		Enter(zone, "Racing");
		Assert.All(cars, car => Assert.Equal(speed, car.Speed));
	}

	[Fact]
	public void ResponeShowsTheButtonForResponeOnly()
	{
		ResponeTrigger trigger = Make<ResponeTrigger>();
		trigger.Responebtn = Hidden();
		Enter(trigger, "Cars");
		Assert.False(trigger.Responebtn.activeSelf);
		Enter(trigger, "Respone");
		Assert.True(trigger.Responebtn.activeSelf);
	}

	static WiinerTrigger FinishLine()
	{
		PlayerPrefs.SetInt("OpenLevel", 1);
		WiinerTrigger line = Make<WiinerTrigger>();
		line.Complete = Hidden();
		line.Star1 = Hidden();
		line.Star2 = Hidden();
		line.Star3 = Hidden();
		line.Next = Hidden();
		line.Failed = Hidden();
		return line;
	}

	[Theory]
	[InlineData(2, 3)]
	[InlineData(3, 3)]
	public void PlayerFirstWinsOnceAndLocksRiseOnlyUpToOpenLevel(int locks, int locksAfter)
	{
		PlayerPrefs.SetInt("locks", locks);
		WiinerTrigger line = FinishLine();
		Enter(line, "Cars");
		// The rival arriving after the player must leave Failed off.
		Enter(line, "Racing");
		Assert.All(new[] { line.Complete, line.Star1, line.Star2, line.Star3, line.Next }, panel => Assert.True(panel.activeSelf));
		Assert.False(line.Failed.activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("OpenLevel"));
		Assert.Equal(locksAfter, PlayerPrefs.GetInt("locks"));
	}

	[Fact]
	public void RivalFirstFailsTheRaceOnce()
	{
		WiinerTrigger line = FinishLine();
		Enter(line, "Racing");
		Enter(line, "Cars");
		Assert.True(line.Failed.activeSelf);
		Assert.False(line.Complete.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("OpenLevel"));
	}

	[Fact]
	public void NextSceneShowsAReadyAdLoadsAndClearsCoins()
	{
		NextScene next = Make<NextScene>();
		GameObject.Frame(0.02F);
		CoinTriiger.Coins = 2;
		next.LoadScene(3);
		Assert.False(HZIncentivizedAd.IsAvailable());
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(0, CoinTriiger.Coins);
	}

	[Fact]
	public void MenuStartsTheAdsAndHandlesItsButtons()
	{
		MyCode menu = Make<MyCode>();
		menu.Exit = Hidden();
		// Time starts paused so the last assert shows that the menu's calls set timeScale back to
		// 1.
		Time.timeScale = 0;
		GameObject.Frame(0.02F);
		menu.ExitScreen();
		Assert.True(menu.Exit.activeSelf);
		menu.NotExit();
		menu.Quit();
		menu.LoadLevel();
		Assert.Equal(0, Application.loadedLevel);
		menu.value(4);
		menu.LoadLevel();
		Assert.Equal(4, Application.loadedLevel);
		Assert.False(menu.Exit.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Heyzap started\nInterstitial shown\nQuit\nIncentivized ad shown\n", log.ToString());
	}

	[Fact]
	public void ChangeSceneButtons()
	{
		Application.identifier = "com.example.race";
		Application.companyName = "Example";
		ChangeScene scene = Make<ChangeScene>();
		scene.ConfirmMSG = Hidden();
		scene.LoadScene(5);
		// The level number is stored, yet build index 2 is what loads.
		Assert.Equal(5, PlayerPrefs.GetInt("currentlevel"));
		Assert.Equal(2, Application.loadedLevel);
		scene.Backbtn();
		Assert.Equal(1, Application.loadedLevel);
		scene.Exitbtn();
		Assert.True(scene.ConfirmMSG.activeSelf);
		scene.NotExit();
		scene.YesExit();
		scene.Morebtn();
		scene.Ratebtn();
		Assert.False(scene.ConfirmMSG.activeSelf);
		Assert.Equal("Quit\nOpenURL market://search?q=pub:Example\nOpenURL market://details?id=com.example.race\n", log.ToString());
	}

	[Theory]
	[InlineData(1, true)]
	[InlineData(3, false)]
	public void LocksHidesUpToAndIncludingTheStoredLock(int locks, bool lastShown)
	{
		PlayerPrefs.SetInt("locks", locks);
		Locks select = Make<Locks>();
		select.locks = new[] { new GameObject(""), new GameObject(""), new GameObject("") };
		GameObject.Frame(0.02F);
		Assert.False(select.locks[1].activeSelf);
		Assert.Equal(lastShown, select.locks[2].activeSelf);
		// Component.Call logs any exception a script throws, so an empty log means no script call
		// threw.
		Assert.Equal("", log.ToString());
	}
}
