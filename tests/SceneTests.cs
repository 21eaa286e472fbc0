/*
 * Drives a Scene through Step with key names and messages in the native app's form. It then checks
 * textures, flares, cameras, rig position, cube rotation, renderers and touch text. Helpers
 * collect each group in a fixed order, so one assert covers the whole group.
 */
using UnityEngine;
using Xunit;

// One scene a test, built and run as the example runs it; the stand-in's statics keep the tests in one class, one at a time.
public class SceneTests
{
	Scene scene = new Scene();

	/// <summary>
	/// Assert.Same on this result checks identity, so the planet must hold the very placeholder
	/// object from the named field.
	/// </summary>
	Texture TextureOn(GameObject planet)
	{
		return planet.renderer.material.mainTexture;
	}

	bool[] FlaresOn()
	{
		return new[] { scene.homeSwitch.flare1.enabled, scene.homeSwitch.flare2.enabled, scene.homeSwitch.flare3.enabled };
	}

	// fish, light shafts, background
	bool[] Shown()
	{
		return new[] { scene.fish.renderer.enabled, scene.shaft.renderer.enabled, scene.back.renderer.enabled };
	}

	[Fact]
	public void KeyPutsTextureOnPlanet2()
	{
		scene.Step("E");
		Assert.Same(scene.homeSwitch.marstexture, TextureOn(scene.homeSwitch.planet2));
	}

	[Fact]
	public void MessagesPutTexturesOnEachPlanet()
	{
		scene.Step("ChangePlanetColor Earth");
		scene.Step("ChangePlanet1Color Venus");
		scene.Step("ChangePlanet2Color Iced");
		Assert.Same(scene.homeSwitch.earthtexture, TextureOn(scene.homeSwitch.planet));
		Assert.Same(scene.homeSwitch.venustexture, TextureOn(scene.homeSwitch.planet1));
		Assert.Same(scene.homeSwitch.icedtexture, TextureOn(scene.homeSwitch.planet2));
	}

	[Fact]
	public void SunColourSwitchesOneFlareOnAlone()
	{
		scene.Step("ChangeSunColor Col2");
		Assert.Equal(new[] { false, true, false }, FlaresOn());
		scene.Step("P");
		Assert.Equal(new[] { true, false, false }, FlaresOn());
	}

	[Fact]
	public void CameraSwitchLeavesOneCameraActive()
	{
		scene.Step("ChangeCameraColor Cam3");
		Assert.Equal("Camera3", Assert.Single(scene.cameras, c => c.active).name);
		// Cam1 activates Camera2, as written
		scene.Step("ChangeCameraColor Cam1");
		Assert.Equal("Camera2", Assert.Single(scene.cameras, c => c.active).name);
	}

	[Fact]
	public void CamOffsetMovesRigAStepTowardItsTarget()
	{
		scene.Step("SetCamOffset 1");
		Assert.Equal(0.2f, scene.rig.transform.position.x, 4);
		// text that is no number sets the factor to 0: the target is -2
		scene.Step("SetCamOffset abc");
		// This is 0.2 moved a tenth of the way toward -2: 0.2 + (-2 - 0.2) * 0.1 = -0.02.
		Assert.Equal(-0.02f, scene.rig.transform.position.x, 4);
	}

	[Fact]
	public void SwipeGoesFromCentreToEdgeAndBack()
	{
		scene.Step("SetSimulateCamOffset RIGHT");
		Assert.Equal(-0.2f, scene.rig.transform.position.x, 4);
		scene.Step("SetSimulateCamOffset LEFT");
		// This fits a tenth of the way back to the centre: -0.2 + (0 - -0.2) * 0.1 = -0.18.
		Assert.Equal(-0.18f, scene.rig.transform.position.x, 4);
	}

	[Fact]
	public void SetRotationTurnsEveryCubeDownward()
	{
		scene.Step("SetRotation yes");
		// Step sends the message before that frame's Update, so after one frame each cube has
		// turned by -speed * 0.02, the stub's fixed frame time.
		Assert.All(scene.cubes, cube => Assert.Equal(-cube.speed * Time.deltaTime, cube.transform.eulerAngles.y, 4));
	}

	[Fact]
	public void SetRotationNoStopsTheCubes()
	{
		scene.Step("SetRotation yes");
		scene.Step("SetRotation no");
		// The angle is unchanged after the second frame, because "no" arrives before that frame's
		// Update and the cubes turn no further.
		Assert.All(scene.cubes, cube => Assert.Equal(-cube.speed * Time.deltaTime, cube.transform.eulerAngles.y, 4));
	}

	[Fact]
	public void FishShaftsAndBackgroundShowAndHide()
	{
		scene.Step("SetFish no");
		scene.Step("SetShaft no");
		// The background is switched by keys (N off, M on), while fish and shafts are switched by
		// messages.
		scene.Step("N");
		Assert.Equal(new[] { false, false, false }, Shown());
		scene.Step("SetFish yes");
		scene.Step("SetShaft yes");
		scene.Step("M");
		Assert.Equal(new[] { true, true, true }, Shown());
	}

	[Fact]
	public void TouchWritesScreenCoordinates()
	{
		scene.Step("SendTouchXY 10,20");
		// With the stub's height of 480, the expected text is "(10,460)", with y flipped as
		// Screen.height - y.
		Assert.Equal("(10," + (Screen.height - 20) + ")", scene.homeSwitch.touchCoord.text);
	}

	[Fact]
	public void TouchWithNoTouchCoordDoesNothing()
	{
		TextMesh touchCoord = scene.homeSwitch.touchCoord;
		scene.homeSwitch.touchCoord = null;
		scene.Step("SendTouchXY 10,20");
		// The saved TextMesh keeps its initial null text, and the step must not throw.
		Assert.Null(touchCoord.text);
	}
}
