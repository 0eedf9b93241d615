/*
 * Drives the game's two scenes from the console: Main registers the Menu and MainScene builders,
 * loads Menu, runs a frame and prints every live object. It then reads lines of the form "object
 * method", invokes that method on the object's first MonoBehaviour that declares it, runs another
 * frame and prints again. The builders only create objects and add components, so each Awake runs
 * as its component is added and Start waits for the next Frame.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

// The engine's part: builds the two scenes and runs frames; the buttons' handlers come from standard input.
public static class Scenes
{
	public static void Register()
	{
		Application.scenes["Menu"] = Menu;
		Application.scenes["MainScene"] = MainScene;
	}

	public static void Menu()
	{
		AddCamera();
		new GameObject("sound").AddComponent<Sound>();
		AddButton<StartButton>("startButton");
		AddButton<SoundButton>("soundButton");
	}

	public static void MainScene()
	{
		AddCamera();
		SceneBuilder builder = new GameObject("sceneBuilder").AddComponent<SceneBuilder>();
		// back and body are set after AddComponent has already run SceneBuilder's Awake, so only
		// its Start, on the next Frame, can see them.
		builder.back = AddArt("back", "back");
		builder.body = AddArt("body", "body");
		string[] items = { "hair", "dress", "shoes", "bag" };
		for (int i = 0; i < items.Length; i++)
		{
			AddArt(items[i], items[i] + "1");
			Button button = AddButton<Button>(items[i] + "Button");
			button.order = i + 1;
			button.resourceName = items[i];
		}
		AddArt("hat", "hat1");
		Button2 hatButton = AddButton<Button2>("hatButton");
		hatButton.resourceName = "hat";
		hatButton.transform.position = new Vector3(720, 520, 0);
		builder.body.AddComponent<Animator>();
		builder.body.AddComponent<AH>();
		builder.body.AddComponent<smile>();
		AddButton<MenuButton>("menuButton");
		AddButton<SoundButton>("soundButton");
		new GameObject("ads").AddComponent<ADManagerScript>();
	}

	static void AddCamera()
	{
		GameObject camera = new GameObject("camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioListener>();
		camera.AddComponent<SoundEnabler>();
	}

	static GameObject AddArt(string name, string sprite)
	{
		GameObject art = new GameObject(name);
		// Resources.Load gives null when the PNG is missing, which leaves the renderer without a
		// sprite.
		art.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(sprite);
		return art;
	}

	static T AddButton<T>(string name) where T : MonoBehaviour, new()
	{
		GameObject button = new GameObject(name);
		// The RectTransform replaces the object's Transform, so transform still finds a single
		// one.
		button.AddComponent<RectTransform>();
		return button.AddComponent<T>();
	}
}

public static class Program
{
	public static void Main()
	{
		Screen.width = 800;
		Screen.height = 600;
		Scenes.Register();
		Application.LoadLevel("Menu");
		Application.Frame();
		Show();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Extra spaces are dropped, so "hatButton   next" still gives two words; a line with
			// any other word count is skipped silently.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length != 2) continue;
			GameObject target = GameObject.Find(words[0]);
			MethodInfo handler = null;
			// The lambda stores each method it finds in handler, and FirstOrDefault stops at the
			// first match, so handler belongs to script; DeclaredOnly ignores methods inherited
			// from a base class.
			MonoBehaviour script = target?.GetComponents<MonoBehaviour>().FirstOrDefault(b => (handler = b.GetType().GetMethod(words[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) != null);
			if (target == null) Console.WriteLine("no object " + words[0]);
			else if (script == null) Console.WriteLine(words[0] + " has no handler " + words[1]);
			else
			{
				// No arguments are passed, so only parameterless handlers can be invoked.
				handler.Invoke(script, null);
				Application.Frame();
				Show();
			}
		}
	}

	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject g in UnityEngine.Object.FindObjectsOfType<GameObject>())
		{
			string line = $"  {g.name} at {g.transform.position} scale {g.transform.localScale}";
			SpriteRenderer renderer = g.GetComponent<SpriteRenderer>();
			if (renderer != null) line += " sprite " + renderer.sprite.name;
			AudioListener listener = g.GetComponent<AudioListener>();
			if (listener != null) line += listener.enabled ? " sound on" : " sound off";
			Animator animator = g.GetComponent<Animator>();
			foreach (string flag in new[] { "Trigger", "Trigger2" })
				if (animator != null && animator.GetBool(flag)) line += " " + flag;
			Console.WriteLine(line);
		}
	}
}
