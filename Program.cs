/*
 * Runs the game from the console instead of the Unity player. Main loads the menu, then treats
 * each input line as one frame: Step may press a menu button, may move the player onto the object
 * tagged with that line and make the two touch, stores the line as this frame's key, runs Start
 * and Update, and returns a line describing the state. The loop ends when a quit is requested or
 * input runs out.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/*
 * Arranque: hace de Unity, un frame por línea
 */
public static class Program {

	static void Main() {
		Load();
		for (string line; !Application.quitRequested && (line = Console.ReadLine()) != null;)
			Console.WriteLine(Step(line));
	}

	public static void Load() {
		// Index 0 is the menu and index 1 is the level, and each entry builds new objects every
		// time its scene loads.
		SceneManager.scenes = [Menu, Level];
		SceneManager.LoadScene(0);
	}

	static GameObject[] Menu() {
		GameObject play = new(), quit = new(), commands = new();
		return [new(new FunctionMenu(), new Animation { play = play, quit = quit, commands = commands }), play, quit, commands];
	}

	static GameObject[] Level() {
		var bar = new Image();
		var cam = new Camera();
		GameObject Wave() => new(new Light(), new PlayerSpotlight());
		// The "Player" tag is what Step and the tests use to find this object.
		var player = new GameObject(new Collider2D(), new Animator(), new movePlayer(), new timer { image = bar },
			new makeWave { wave = [Wave(), Wave(), Wave()], sound = new AudioClip(), GameCam = cam, RedMask = 1, GreenMask = 2, BlueMask = 4 }) { tag = "Player" };
		// The camera starts 1 above and 10 behind the origin. The chute, the pic and save sit at x
		// 10, 20 and 30, so typing one of those tags jumps the player there.
		return [player, new(bar), new(cam, new FollowPlayer { player = player }) { transform = { position = new(0, 1, -10) } },
			At("chute", 10, new Death_chute()), At("pic", 20, new Death_pic()), At("save", 30)];
	}

	static GameObject At(string tag, float x, params Component[] parts) => new(parts) { tag = tag, transform = { position = new(x, 0, 0) } };

	public static T Find<T>() => SceneManager.scene.SelectMany(o => o.components).OfType<T>().FirstOrDefault();

	public static string Step(string line) {
		if (line == "play") Find<FunctionMenu>()?.LoadGame(1); //Botones del menú
		if (line == "quit") Find<FunctionMenu>()?.QuitGame();
		GameObject player = GameObject.FindWithTag("Player"), target = GameObject.FindWithTag(line);
		// No object in the menu scene has the Player tag, so nothing moves there, and a line that
		// matches no tag also leaves the player where it is.
		if (player != null && target != null) { //Va al objeto y se tocan
			player.transform.position = target.transform.position;
			player.Touch(target);
		}
		// The key is set before the frame so that GetKeyDown inside Update sees this line.
		Input.key = line;
		SceneManager.Frame();
		var menu = Find<Animation>();
		// Only the menu scene holds an Animation, so the player, camera and bar lookups below run
		// only in the level.
		if (menu != null) return "menu: " + string.Join(", ", new[] { menu.play, menu.quit, menu.commands }.Select(o => o.transform.position.x));
		var cam = Find<Camera>();
		return $"player {player.transform.position}, camera {cam.transform.position}, mask {cam.cullingMask}, wave {Find<Light>()?.cookieSize}, time {Find<Image>().fillAmount}, death {player.GetComponent<Animator>().GetBool("death")}";
	}
}
