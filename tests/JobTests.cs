/*
 * Each test gets a new instance whose constructor sets the screen, registers the scenes, loads
 * Menu and runs one frame, so every test starts on a menu with its behaviours started, while kept
 * objects and other static state carry over from earlier tests. Play presses the start button and
 * runs a frame. AssertSteps presses next once per expected sprite and checks the item's sprite
 * after each press, then moves and scales the body and checks that the item follows it after a
 * frame.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One test a job of the game, each from the menu as the example starts it; one class, so they run one at a time.
public class JobTests
{
	public JobTests()
	{
		Screen.width = 800;
		Screen.height = 600;
		// Register assigns through the indexer, so repeating it for each test replaces the entries
		// instead of throwing.
		Scenes.Register();
		Application.LoadLevel("Menu");
		Application.Frame();
	}

	/// <summary>
	/// Throws NullReferenceException when no object has the name, failing the test there.
	/// </summary>
	static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

	static void Play()
	{
		Find<StartButton>("startButton").goToMainScene();
		Application.Frame();
	}

	static void AssertSteps(Action next, string item, params string[] sprites)
	{
		foreach (string sprite in sprites)
		{
			// For hair the three presses give hair2, hair3 and then hair1 again.
			next();
			Assert.Equal(sprite, Find<SpriteRenderer>(item).sprite.name);
		}
		Transform body = GameObject.Find("body").transform, worn = GameObject.Find(item).transform;
		body.position = new Vector3(1, 2, 0);
		body.localScale = new Vector3(3, 3, 0);
		// The worn item is expected to copy the body's new position (1, 2, 0) and scale 3 only
		// once a frame has run.
		Application.Frame();
		Assert.Equal(body.position, worn.position);
		Assert.Equal(body.localScale, worn.localScale);
	}

	[Fact]
	public void StartButtonLoadsTheGame()
	{
		Play();
		Assert.Equal("MainScene", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("body"));
		Assert.Null(GameObject.Find("startButton"));
	}

	[Fact]
	public void MenuButtonLoadsTheMenu()
	{
		Play();
		Find<MenuButton>("menuButton").goToMenu();
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("startButton"));
		Assert.Null(GameObject.Find("body"));
	}

	[Fact]
	public void SoundSwitchIsKeptIntoTheGame()
	{
		Find<SoundButton>("soundButton").switchSound();
		Application.Frame();
		Assert.False(Find<AudioListener>("camera").enabled);
		Find<StartButton>("startButton").goToMainScene();
		Assert.Contains(Sound.Instance, UnityEngine.Object.FindObjectsOfType<Sound>());
		// The fresh camera starts enabled; the test expects the Frame after it to switch it off.
		Assert.True(Find<AudioListener>("camera").enabled);
		Application.Frame();
		Assert.False(Find<AudioListener>("camera").enabled);
		Find<MenuButton>("menuButton").goToMenu();
		Application.Frame();
		Assert.False(Find<AudioListener>("camera").enabled);
		Assert.Single(UnityEngine.Object.FindObjectsOfType<Sound>());
		Find<SoundButton>("soundButton").switchSound();
		Application.Frame();
		Assert.True(Find<AudioListener>("camera").enabled);
	}

	[Fact]
	public void BottomRowButtonsShareTheWidthAndStepTheirItems()
	{
		Play();
		string[] items = { "hair", "dress", "shoes", "bag" };
		float[] centres = { 136, 312, 488, 664 };
		for (int i = 0; i < 4; i++)
		{
			Assert.Equal(new Vector3(centres[i], 136, 0), GameObject.Find(items[i] + "Button").transform.position);
		}
		AssertSteps(Find<Button>("hairButton").next, "hair", "hair2", "hair3", "hair1");
	}

	[Fact]
	public void PlacedButtonStaysAndStepsItsItem()
	{
		Play();
		Vector3 placed = GameObject.Find("hatButton").transform.position;
		AssertSteps(Find<Button2>("hatButton").next, "hat", "hat2", "hat1");
		Assert.Equal(placed, GameObject.Find("hatButton").transform.position);
	}

	[Fact]
	public void SceneBuilderFitsBackAndBodyToTheScreen()
	{
		Play();
		// 60 pixels a unit: back is 5 x 5 units, body 2 x 4.
		Transform back = GameObject.Find("back").transform, body = GameObject.Find("body").transform;
		// Camera size 5 on a 600-pixel screen gives 600 / 10 = 60 pixels a unit, so the 300-pixel
		// back is stretched to 800 by 600, and the 240-pixel-tall body is scaled 2.5 on both axes
		// to fill the height.
		Assert.Equal(new Vector3(800f / 300, 600f / 300, 0), back.localScale);
		Assert.Equal(new Vector3(600f / 240, 600f / 240, 0), body.localScale);
		Assert.Equal(new Vector3(0, 0, 0), back.position);
		Assert.Equal(new Vector3(0, 0, 0), body.position);
		Rect rect = Find<SceneBuilder>("sceneBuilder").BoundsToScreenRect(new Bounds { min = new Vector3(-1, -1, 0), max = new Vector3(1, 2, 0) });
		// x spans -1 to 1, which is 340 to 460 pixels; y counts from the top: max y 2 lies 420
		// pixels up, and 600 − 420 = 180.
		Assert.Equal(new Rect(340, 180, 120, 180), rect);
	}

	[Fact]
	public void AdsShowAndGoWithTheGame()
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Play();
		Assert.Contains("banner YOUR_BANNER_AD_UNIT_ID shown at Bottom", output.ToString());
		Assert.Contains("interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown", output.ToString());
		Find<MenuButton>("menuButton").goToMenu();
		Assert.Contains("interstitial YOUR_INTERSTITIAL_AD_UNIT_ID destroyed", output.ToString());
		Assert.Contains("banner YOUR_BANNER_AD_UNIT_ID destroyed", output.ToString());
		output.GetStringBuilder().Clear();
		// With no Frame between the two loads, no Start runs, and the test expects nothing printed
		// at all.
		Application.LoadLevel("MainScene");
		Application.LoadLevel("Menu");
		Assert.Equal("", output.ToString());
	}

	[Fact]
	public void BodyButtonsSetTheirAnimatorFlags()
	{
		Play();
		Animator animator = Find<Animator>("body");
		Find<AH>("body").AHDOWN();
		Assert.True(animator.GetBool("Trigger"));
		Assert.False(animator.GetBool("Trigger2"));
		Find<smile>("body").Smile();
		Assert.True(animator.GetBool("Trigger2"));
	}
}
