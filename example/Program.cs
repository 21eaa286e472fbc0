/*
 * Main reads standard input and treats each line as one frame through Step: the line becomes a key
 * press or a message to the rig, then every behaviour gets Update and LateUpdate, and State prints
 * a one-line summary. The constructor fills HomeSwitch's public fields by reflection from matching
 * names, so the objects HomeSwitch works on are the same ones State reads back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

// Plays the engine's part: builds the scene that HomeSwitch and Rotate are written for and runs its frames.
public class Scene
{
	public GameObject rig;
	public HomeSwitch homeSwitch;
	public GameObject[] cameras = new GameObject[8];
	public List<Rotate> cubes = new List<Rotate>();
	public GameObject fish;
	public GameObject shaft;
	public GameObject back;
	/// <summary>
	/// Run walks this list in order: HomeSwitch first, then the three cubes.
	/// </summary>
	List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

	public Scene()
	{
		rig = new GameObject("CameraRig");
		homeSwitch = rig.AddComponent<HomeSwitch>();
		behaviours.Add(homeSwitch);
		for (int i = 0; i < cameras.Length; i++)
		{
			cameras[i] = new GameObject("Camera" + (i + 1)) { tag = "CameraTag", active = i == 0 };
			// Camera1 to Camera8 must match public fields of HomeSwitch; GetField returns null for
			// a missing name, and SetValue then throws.
			typeof(HomeSwitch).GetField(cameras[i].name).SetValue(homeSwitch, cameras[i]);
		}
		homeSwitch.planet = WithRenderer("planet", "PlanetTag");
		homeSwitch.planet1 = WithRenderer("planet1", "Planet1Tag");
		homeSwitch.planet2 = WithRenderer("planet2", "Planet2Tag");
		// blank placeholders for the art, named after their fields
		foreach (FieldInfo field in typeof(HomeSwitch).GetFields())
			if (field.FieldType == typeof(Texture))
				field.SetValue(homeSwitch, new Texture { name = field.Name });
		GameObject sun = new GameObject("Sun") { tag = "SunTag" };
		homeSwitch.flare1 = sun.AddComponent<LensFlare>();
		homeSwitch.flare2 = sun.AddComponent<LensFlare>();
		homeSwitch.flare3 = sun.AddComponent<LensFlare>();
		for (int i = 1; i <= 3; i++)
			cubes.Add(new GameObject("Cube" + i) { tag = "CubeTag" }.AddComponent<Rotate>());
		behaviours.AddRange(cubes);
		fish = WithRenderer("Fish", "FishTag");
		shaft = WithRenderer("LightShafts", "ShaftTag");
		back = WithRenderer("Background", "BackTag");
		homeSwitch.touchCoord = new GameObject("TouchCoord").AddComponent<TextMesh>();
	}

	static GameObject WithRenderer(string name, string tag)
	{
		GameObject gameObject = new GameObject(name) { tag = tag };
		gameObject.AddComponent<Renderer>();
		return gameObject;
	}

	// A key name presses that key for one frame; "Method argument" is sent to the rig as the native app sends it.
	public void Step(string line)
	{
		KeyCode key;
		// Enum.TryParse also accepts numbers, so "3" presses E, and its name matching is
		// case-sensitive; an empty line sends nothing and just runs a frame.
		if (Enum.TryParse(line, out key))
			Input.keyDown = key;
		else if (line != "")
		{
			// Splits at the first space only: "SendTouchXY 10,20" sends "10,20", and a bare name
			// sends an empty string.
			string[] message = line.Split(' ', 2);
			rig.SendMessage(message[0], message.Length > 1 ? message[1] : "");
		}
		Run("Update");
		Run("LateUpdate");
		// Clearing the key here makes each key press last exactly one frame.
		Input.keyDown = KeyCode.None;
	}

	void Run(string methodName)
	{
		foreach (MonoBehaviour behaviour in behaviours)
		{
			// Private methods are found too, as Unity calls them; a behaviour without the method
			// is skipped.
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method != null)
				method.Invoke(behaviour, null);
		}
	}

	public string State()
	{
		// Invariant culture keeps '.' as the decimal sign, and 0.### prints 0.0004 as "0". The
		// flares field reads "1-3" when only flares 1 and 3 are on. Camera is the first active
		// camera's name, or empty if none is active.
		return string.Format(CultureInfo.InvariantCulture,
			"x={0:0.###} camera={1} planet={2} planet1={3} planet2={4} flares={5}{6}{7} fish={8} shafts={9} back={10} cube={11:0.###} touch={12}",
			rig.transform.position.x, Array.Find(cameras, c => c.active)?.name,
			TextureName(homeSwitch.planet), TextureName(homeSwitch.planet1), TextureName(homeSwitch.planet2),
			homeSwitch.flare1.enabled ? "1" : "-", homeSwitch.flare2.enabled ? "2" : "-", homeSwitch.flare3.enabled ? "3" : "-",
			fish.renderer.enabled, shaft.renderer.enabled, back.renderer.enabled,
			cubes[0].transform.eulerAngles.y, homeSwitch.touchCoord?.text);
	}

	static string TextureName(GameObject planet)
	{
		// An unset mainTexture prints as empty; the planet must have a Renderer, which
		// WithRenderer gives it.
		return planet.renderer.material.mainTexture?.name;
	}

	static void Main()
	{
		Scene scene = new Scene();
		string line;
		// Runs until end of input, printing one state line per input line.
		while ((line = Console.ReadLine()) != null)
		{
			scene.Step(line);
			Console.WriteLine(scene.State());
		}
	}
}
