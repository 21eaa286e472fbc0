/*
 * Drives the scene's look from keyboard keys and string commands: planet textures, which lens
 * flare shows, which camera is active, whether tagged objects are visible, and a sideways drift of
 * this object. Update polls keys each frame and routes them to the same string-driven methods that
 * other callers can use. Each of those methods decodes a fixed option string and ignores anything
 * else. The shared state is camOffsetFactor, which SetCamOffset and SetSimulateCamOffset write and
 * LateUpdate reads every frame to ease this object's x position toward a target.
 */
using UnityEngine;
using System.Globalization;

public class HomeSwitch : MonoBehaviour {

		/// <summary>
		/// Target position rebuilt each LateUpdate; only x is computed, while y and z copy the
		/// current position.
		/// </summary>
		private Vector3 newPosition;
		/// <summary>
		/// Optional label for SendTouchXY; when unassigned, the parsed touch position is not shown
		/// anywhere.
		/// </summary>
		public TextMesh touchCoord;

		// get Camera object for swap
		public GameObject Camera2;
		/// <summary>
		/// ChangeCameraColor leaves one of these eight active per option; "Cam1" activates Camera2
		/// and "Cam2" activates Camera1.
		/// </summary>
		public GameObject Camera1;
		public GameObject Camera3;
		public GameObject Camera4;
		public GameObject Camera5;
		public GameObject Camera6;
		public GameObject Camera7;
		public GameObject Camera8;
		/// <summary>
		/// Each planet field is retextured by the ChangePlanet*Color method with the matching
		/// suffix, and only while an object with the matching tag exists.
		/// </summary>
		public GameObject planet;
		public GameObject planet1;
		public GameObject planet2;
		/// <summary>
		/// Chosen by option name in the planet methods, which map ten names, e.g. "Iced" to
		/// icedtexture and "Neptun" to neptuntexture.
		/// </summary>
		public Texture earthtexture;
		public Texture venustexture;
		public Texture marstexture;
		public Texture jupitertexture;
		public Texture saturntexture;
		public Texture mercurytexture;
		public Texture neptuntexture;
		public Texture plutotexture;
		public Texture dyingtexture;
		public Texture icedtexture;
		public Texture gastexture;
		public Texture coldtexture;
		/// <summary>
		/// ChangeSunColor enables one of these three flares and disables the other two.
		/// </summary>
		public LensFlare flare1;
		public LensFlare flare2;
		public LensFlare flare3;

		
		/// <summary>
		/// Sets the sideways travel: target x runs from -scaleFactor/2 to +scaleFactor/2, so the
		/// default 4 gives -2 to 2.
		/// </summary>
		public float scaleFactor = 4;
		
		// The totally "fake" camera offset. value must be between 0 and 1.
		// 0 = camera is at its most left poisition
		// 1 = camera is at its most right position
		private float camOffsetFactor = 0.5f;
		
		// As the name says, "camara movement speed" basically makes the camera move toward
		// its destination position smoothly and not in a jerky fashion :)
		public float camSpeed = 0.1f;
		

		void Update()
		{
			
			if (Input.GetKeyDown(KeyCode.Q))
			{
				ChangePlanet2Color("Earth");
			}
			
			if (Input.GetKeyDown(KeyCode.W))
			{
				ChangePlanet2Color("Venus");
			}
			
			if (Input.GetKeyDown(KeyCode.E))
			{
				ChangePlanet2Color("Mars");
			}
			
			if (Input.GetKeyDown(KeyCode.A))
			{
				ChangePlanet2Color("Jupiter");
			}
			
			if (Input.GetKeyDown(KeyCode.D))
			{
				ChangePlanet2Color("Saturn");
			}
			
			if (Input.GetKeyDown(KeyCode.F))
			{
				ChangePlanet2Color("Mercury");
			}
			
			if (Input.GetKeyDown(KeyCode.G))
			{
				ChangePlanet2Color("Neptun");
			}
			
			if (Input.GetKeyDown(KeyCode.H))
			{
				ChangePlanet2Color("Pluto");
			}
			
			if (Input.GetKeyDown(KeyCode.V))
			{
				ChangePlanet2Color("Dying");
			}
			
			if (Input.GetKeyDown(KeyCode.B))
			{
				ChangePlanet2Color("Iced");
			}

			// color 1
			if (Input.GetKeyDown(KeyCode.P))
				{
					ChangeSunColor("Col1");
			}

			// color 2
			if (Input.GetKeyDown(KeyCode.O))
				{
					ChangeSunColor("Col2");
			}

			// color 3
			if (Input.GetKeyDown(KeyCode.I))
				{
					ChangeSunColor("Col3");
			}

			// On
			if (Input.GetKeyDown(KeyCode.M))
				{
					SetBack("yes");
			}

			// Off
			if (Input.GetKeyDown(KeyCode.N))
				{
					SetBack("no");
			}


		}


		/// <summary>
		/// Runs after every Update, so the target already reflects any offset change made this
		/// frame. Lerp moves a camSpeed fraction of the remaining gap each frame: from x=0 toward a
		/// target of 2 at 0.1, x becomes 0.2, then 0.38, closing in geometrically. The easing rate
		/// therefore depends on frame rate.
		/// </summary>
		void LateUpdate()
		{

				// Moves the "camera offset factor" between value 0 and 1
				// scaleFactor is used to make the camera to go further to left or right
				newPosition = new Vector3((camOffsetFactor - 0.5f)*scaleFactor, transform.position.y, transform.position.z);
						transform.position = Vector3.Lerp(transform.position, newPosition, camSpeed);

		}
		
		
		/// <summary>
		/// Parses with the invariant culture so "0.5" reads the same under any locale. A failed
		/// parse leaves camOffsetFactor at 0, the leftmost position. Values outside 0 to 1 are
		/// stored as given and push x beyond the ±scaleFactor/2 range.
		/// </summary>
		public void SetCamOffset(string offset)
		{
			// We need to set the "float value" for "camOffsetFactor"
			float.TryParse(offset, NumberStyles.Float, CultureInfo.InvariantCulture, out camOffsetFactor);
		}
		
		// Simulates the camera position from left to right and vice versa according to its
		// current position
		// If you are at the right -most then swipe right will take you toward center
		// If you are at the center -most then swipe right will take you toward left -most
		// etc
		public void SetSimulateCamOffset(string swipe)
		{
			// Right
			if (swipe=="RIGHT")
			{
				// The 0.49 to 0.51 band counts as centre. RIGHT steps 0.5 to 0.0, and anything in
				// 0.51 to 1 to 0.5; a value already at 0 matches neither test and stays. The
				// second test cannot match the first one's result, so one swipe moves one step.
				if (camOffsetFactor>0.49f && camOffsetFactor<0.51f)	SetCamOffset("0.0");
				if (camOffsetFactor>=0.51f && camOffsetFactor<=1f)	SetCamOffset("0.5");
			}
			// Left
			if (swipe=="LEFT")
			{
				// Mirrors RIGHT: 0.5 goes to 1.0, 0 to 0.49 returns to 0.5, and 1.0 stays. Any
				// swipe string other than "RIGHT" or "LEFT" does nothing.
				if (camOffsetFactor>0.49f && camOffsetFactor<0.51f)	SetCamOffset("1.0");
				if (camOffsetFactor>=0f && camOffsetFactor<=0.49f)	SetCamOffset("0.5");
			}
		}
		
		
		// Controlling the rotation of cubes
		public void SetRotation(string opt)
		{
			bool set;
			// Only the exact string "yes" enables; any other value, null included, disables.
			if (opt == "yes")
				set = true;
			else
				set = false;
			// Each CubeTag object must carry a Rotate component, otherwise GetComponent returns
			// null and the call throws.
			GameObject[] cubes = GameObject.FindGameObjectsWithTag("CubeTag");
			foreach(GameObject cube in cubes)
				cube.GetComponent<Rotate>().SetRotation(set);
		}
	/// <summary>
	/// Uses the same yes/no decoding as SetRotation. It shows or hides every FishTag object's
	/// renderer without deactivating the object, so its scripts keep running.
	/// </summary>
	public void SetFish(string opt)
	{
		bool set;
		if (opt == "yes")
			set = true;
		else
			set = false;
		GameObject[] fishes = GameObject.FindGameObjectsWithTag("FishTag");
		foreach(GameObject fish in fishes)
			fish.renderer.enabled = set;
	}

	/// <summary>
	/// Renderer toggle for ShaftTag objects, decoded like SetFish.
	/// </summary>
	public void SetShaft(string opt)
	{
		bool set;
		if (opt == "yes")
			set = true;
		else
			set = false;
		GameObject[] shafts = GameObject.FindGameObjectsWithTag("ShaftTag");
		foreach(GameObject shaft in shafts)
			shaft.renderer.enabled = set;
	}

	/// <summary>
	/// Renderer toggle for BackTag objects; Update's M and N keys call it with "yes" and "no".
	/// </summary>
	public void SetBack(string opt)
	{
		bool set;
		if (opt == "yes")
			set = true;
		else
			set = false;
		GameObject[] backs = GameObject.FindGameObjectsWithTag("BackTag");
		foreach(GameObject back in backs)
			back.renderer.enabled = set;
	}




	/// <summary>
	/// Picks one flare per option string. The loops run their flare changes only if a SunTag object
	/// exists, and repeat them once per object. With none, "Col1" changes nothing, while "Col2" and
	/// "Col3" still set flare2 and flare3 but leave flare1 as it was.
	/// </summary>
	public void ChangeSunColor(string opt)
	{
		if (opt=="Col1")
		{
			foreach (GameObject SunTag in GameObject.FindGameObjectsWithTag("SunTag"))
			{
				flare1.enabled = true;
				flare2.enabled = false;
				flare3.enabled = false;
			}
		}
		if (opt=="Col2")
		{
			foreach (GameObject SunTag in GameObject.FindGameObjectsWithTag("SunTag"))
			{
				flare1.enabled = false;
			}
			flare2.enabled = true;
			flare3.enabled = false;
		}
		if (opt=="Col3")
		{
			foreach (GameObject SunTag in GameObject.FindGameObjectsWithTag("SunTag"))
			{
				flare1.enabled = false;
			}
			flare2.enabled = false;
			flare3.enabled = true;
		}

	}

	/// <summary>
	/// Each "CamN" option activates one camera field and deactivates the other seven, with the
	/// first two crossed as noted on the fields. Nothing changes unless at least one CameraTag
	/// object exists; unknown options are ignored.
	/// </summary>
	public void ChangeCameraColor(string opt)
		{
			if (opt=="Cam1")
			{
				foreach (GameObject cameraTag in GameObject.FindGameObjectsWithTag("CameraTag"))
				{
					Camera2.active = true;
					Camera1.active = false;
					Camera3.active = false;
					Camera4.active = false;
					Camera5.active = false;
				Camera6.active = false;
					Camera7.active = false;
					Camera8.active = false;
				}
			}
			if (opt=="Cam2")
			{
				foreach (GameObject cameraTag in GameObject.FindGameObjectsWithTag("CameraTag"))
				{
					Camera1.active = true;
					Camera2.active = false;
					Camera3.active = false;
					Camera4.active = false;
					Camera5.active = false;
					Camera6.active = false;
					Camera7.active = false;
					Camera8.active = false;
				}
			}
			if (opt=="Cam3")
			{
				foreach (GameObject cameraTag in GameObject.FindGameObjectsWithTag("CameraTag"))
				{
					Camera3.active = true;
					Camera2.active = false;
					Camera1.active = false;
					Camera4.active = false;
					Camera5.active = false;
				Camera6.active = false;
					Camera7.active = false;
					Camera8.active = false;
				}
			}
		if (opt=="Cam4")
			{
				foreach (GameObject cameraTag in GameObject.FindGameObjectsWithTag("CameraTag"))
				{
					Camera3.active = false;
					Camera4.active = true;
					Camera2.active = false;
					Camera1.active = false;
				Camera5.active = false;
					Camera6.active = false;
					Camera7.active = false;
					Camera8.active = false;
				}
			}
		if (opt=="Cam5")
			{
				foreach (GameObject cameraTag in GameObject.FindGameObjectsWithTag("CameraTag"))
				{
					Camera3.active = false;
					Camera4.active = false;
					Camera5.active = true;
					Camera2.active = false;
				Camera1.active = false;
				Camera6.active = false;
					Camera7.active = false;
					Camera8.active = false;
				}
			}
		if (opt=="Cam6")
			{
				foreach (GameObject cameraTag in GameObject.FindGameObjectsWithTag("CameraTag"))
				{
					Camera3.active = false;
					Camera4.active = false;
					Camera5.active = false;
					Camera2.active = false;
					Camera1.active = false;
				Camera6.active = true;
					Camera7.active = false;
					Camera8.active = false;
				}
			}
		if (opt=="Cam7")
			{
				foreach (GameObject cameraTag in GameObject.FindGameObjectsWithTag("CameraTag"))
				{
					Camera3.active = false;
					Camera4.active = false;
					Camera5.active = false;
					Camera2.active = false;
				Camera1.active = false;
				Camera6.active = false;
					Camera7.active = true;
					Camera8.active = false;
				}
			}

		if (opt=="Cam8")
		{
			foreach (GameObject cameraTag in GameObject.FindGameObjectsWithTag("CameraTag"))
			{
				Camera3.active = false;
				Camera4.active = false;
				Camera5.active = false;
				Camera2.active = false;
				Camera1.active = false;
				Camera6.active = false;
				Camera7.active = false;
				Camera8.active = true;
			}
		}


		}
	/// <summary>
	/// Sets the main texture of the planet field's material from the option name. The PlanetTag
	/// search only gates the write, which repeats once per tagged object with the same result.
	/// Unmatched names leave the texture unchanged.
	/// </summary>
	public void ChangePlanetColor(string opt)
	{
		if (opt=="Earth")
			{
				foreach (GameObject planetTag in GameObject.FindGameObjectsWithTag("PlanetTag"))
				{
				planet.renderer.material.mainTexture = earthtexture;
				}
			}
		if (opt=="Venus")
			{
				foreach (GameObject planetTag in GameObject.FindGameObjectsWithTag("PlanetTag"))
				{
				planet.renderer.material.mainTexture = venustexture;
				}
			}
		if (opt=="Mars")
			{
				foreach (GameObject planetTag in GameObject.FindGameObjectsWithTag("PlanetTag"))
				{
				planet.renderer.material.mainTexture = marstexture;
				}
			}
		if (opt=="Saturn")
			{
				foreach (GameObject planetTag in GameObject.FindGameObjectsWithTag("PlanetTag"))
				{
				planet.renderer.material.mainTexture = saturntexture;
				}
			}
		if (opt=="Jupiter")
			{
				foreach (GameObject planetTag in GameObject.FindGameObjectsWithTag("PlanetTag"))
				{
				planet.renderer.material.mainTexture = jupitertexture;
				}
			}
		if (opt=="Mercury")
		{
			foreach (GameObject planetTag in GameObject.FindGameObjectsWithTag("PlanetTag"))
			{
				planet.renderer.material.mainTexture = mercurytexture;
			}
		}
		if (opt=="Neptun")
		{
			foreach (GameObject planetTag in GameObject.FindGameObjectsWithTag("PlanetTag"))
			{
				planet.renderer.material.mainTexture = neptuntexture;
			}
		}
		if (opt=="Pluto")
		{
			foreach (GameObject planetTag in GameObject.FindGameObjectsWithTag("PlanetTag"))
			{
				planet.renderer.material.mainTexture = plutotexture;
			}
		}
		if (opt=="Dying")
		{
			foreach (GameObject planetTag in GameObject.FindGameObjectsWithTag("PlanetTag"))
			{
				planet.renderer.material.mainTexture = dyingtexture;
			}
		}
		if (opt=="Iced")
		{
			foreach (GameObject planetTag in GameObject.FindGameObjectsWithTag("PlanetTag"))
			{
				planet.renderer.material.mainTexture = icedtexture;
			}
		}

	}
	/// <summary>
	/// Uses the same name-to-texture mapping as ChangePlanetColor, writing planet1 only while a
	/// Planet1Tag object exists.
	/// </summary>
	public void ChangePlanet1Color(string opt)
	{
		if (opt=="Earth")
		{
			foreach (GameObject planet1Tag in GameObject.FindGameObjectsWithTag("Planet1Tag"))
			{
				planet1.renderer.material.mainTexture = earthtexture;
			}
		}
		if (opt=="Venus")
		{
			foreach (GameObject planet1Tag in GameObject.FindGameObjectsWithTag("Planet1Tag"))
			{
				planet1.renderer.material.mainTexture = venustexture;
			}
		}
		if (opt=="Mars")
		{
			foreach (GameObject planet1Tag in GameObject.FindGameObjectsWithTag("Planet1Tag"))
			{
				planet1.renderer.material.mainTexture = marstexture;
			}
		}
		if (opt=="Saturn")
		{
			foreach (GameObject planet1Tag in GameObject.FindGameObjectsWithTag("Planet1Tag"))
			{
				planet1.renderer.material.mainTexture = saturntexture;
			}
		}
		if (opt=="Jupiter")
		{
			foreach (GameObject planet1Tag in GameObject.FindGameObjectsWithTag("Planet1Tag"))
			{
				planet1.renderer.material.mainTexture = jupitertexture;
			}
		}
		if (opt=="Mercury")
		{
			foreach (GameObject planet1Tag in GameObject.FindGameObjectsWithTag("Planet1Tag"))
			{
				planet1.renderer.material.mainTexture = mercurytexture;
			}
		}
		if (opt=="Neptun")
		{
			foreach (GameObject planet1Tag in GameObject.FindGameObjectsWithTag("Planet1Tag"))
			{
				planet1.renderer.material.mainTexture = neptuntexture;
			}
		}
		if (opt=="Pluto")
		{
			foreach (GameObject planet1Tag in GameObject.FindGameObjectsWithTag("Planet1Tag"))
			{
				planet1.renderer.material.mainTexture = plutotexture;
			}
		}
		if (opt=="Dying")
		{
			foreach (GameObject planet1Tag in GameObject.FindGameObjectsWithTag("Planet1Tag"))
			{
				planet1.renderer.material.mainTexture = dyingtexture;
			}
		}
		if (opt=="Iced")
		{
			foreach (GameObject planet1Tag in GameObject.FindGameObjectsWithTag("Planet1Tag"))
			{
				planet1.renderer.material.mainTexture = icedtexture;
			}
		}

	}

	/// <summary>
	/// Uses the same mapping for planet2, gated on Planet2Tag; this is the method that Update's
	/// letter keys call.
	/// </summary>
	public void ChangePlanet2Color(string opt)
	{
		if (opt=="Earth")
		{
			foreach (GameObject planet2Tag in GameObject.FindGameObjectsWithTag("Planet2Tag"))
			{
				planet2.renderer.material.mainTexture = earthtexture;
			}
		}
		if (opt=="Venus")
		{
			foreach (GameObject planet2Tag in GameObject.FindGameObjectsWithTag("Planet2Tag"))
			{
				planet2.renderer.material.mainTexture = venustexture;
			}
		}
		if (opt=="Mars")
		{
			foreach (GameObject planet2Tag in GameObject.FindGameObjectsWithTag("Planet2Tag"))
			{
				planet2.renderer.material.mainTexture = marstexture;
			}
		}
		if (opt=="Saturn")
		{
			foreach (GameObject planet2Tag in GameObject.FindGameObjectsWithTag("Planet2Tag"))
			{
				planet2.renderer.material.mainTexture = saturntexture;
			}
		}
		if (opt=="Jupiter")
		{
			foreach (GameObject planet2Tag in GameObject.FindGameObjectsWithTag("Planet2Tag"))
			{
				planet2.renderer.material.mainTexture = jupitertexture;
			}
		}
		if (opt=="Mercury")
		{
			foreach (GameObject planet2Tag in GameObject.FindGameObjectsWithTag("Planet2Tag"))
			{
				planet2.renderer.material.mainTexture = mercurytexture;
			}
		}
		if (opt=="Neptun")
		{
			foreach (GameObject planet2Tag in GameObject.FindGameObjectsWithTag("Planet2Tag"))
			{
				planet2.renderer.material.mainTexture = neptuntexture;
			}
		}
		if (opt=="Pluto")
		{
			foreach (GameObject planet2Tag in GameObject.FindGameObjectsWithTag("Planet2Tag"))
			{
				planet2.renderer.material.mainTexture = plutotexture;
			}
		}
		if (opt=="Dying")
		{
			foreach (GameObject planet2Tag in GameObject.FindGameObjectsWithTag("Planet2Tag"))
			{
				planet2.renderer.material.mainTexture = dyingtexture;
			}
		}
		if (opt=="Iced")
		{
			foreach (GameObject planet2Tag in GameObject.FindGameObjectsWithTag("Planet2Tag"))
			{
				planet2.renderer.material.mainTexture = icedtexture;
			}
		}

	}

	// receive touch position as "x,y"
	private void SendTouchXY(string xy) {
		// ","[0] is the comma character, so Split receives a char separator. Input without a comma
		// leaves one element and touchPos[1] throws; a non-numeric part makes float.Parse throw.
		string[] touchPos = xy.Split(","[0]);
		// Subtracting from Screen.height flips the vertical axis: "100,200" on an 800-pixel-high
		// screen becomes (100, 600).
		Vector3 screenVector = new Vector3((float.Parse(touchPos[0], CultureInfo.InvariantCulture)), (Screen.height-float.Parse(touchPos[1], CultureInfo.InvariantCulture)),0);
		if (touchCoord != null) {
			// Concatenating the floats formats them with the current culture, unlike the invariant
			// parse above.
			touchCoord.text = "(" + screenVector.x + "," + screenVector.y + ")";
		}
		
	}
		
}
