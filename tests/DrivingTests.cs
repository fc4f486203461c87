/*
 * Each test runs a level through Game.Play with timed steps (waits, held buttons or keys, set
 * wheel rpm, clicks, drags, hits), then checks the bus's wheels, gears, camera view, saved
 * progress, time scale or the returned output text. Some tests keep stepping frames through
 * Engine.Keys and Host.Frames after Game.Play returns. Several set static fields of the game's
 * scripts first and put them back afterwards, since those values outlive a single test.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 5, 6 and 7: driving a level, ending it and pausing it.</summary>
public class DrivingTests
{
	[Fact]
	public void AfterTheIntroTheHeldButtonDrivesTheWheels()
	{
		// A null choice is expected to spawn the default Bus3_New, whatever an earlier test left
		// behind.
		selectedBikeData.selectedbike = null;
		string output = Game.Play("LEVEL1", "wait:5", "hold:GDrivee:0.5");
		Assert.Equal("Bus3_New(Clone)", Host.Bus().name);
		Assert.Contains("gui label \"00:01\"", output);
		Assert.Equal(4, JControlledCar.camview);
		// 250 / 3.5 * 0.25 is about 17.86 on a front wheel; the rear wheel is expected to get
		// half, about 8.93.
		Assert.Equal(250 / 3.5f * 0.25f, Host.Bus().frontleft.motorTorque);
		Assert.Equal(250 / 3.5f * 0.25f / 2, Host.Bus().rearleft.motorTorque);
	}

	[Fact]
	public void TheChosenBusIsSpawnedAndTheUpArrowDrivesIt()
	{
		selectedBikeData.selectedbike = "Bus4_New";
		Game.Play("LEVEL1", "key:UP:0.2");
		Assert.Equal("Bus4_New(Clone)", Host.Bus().name);
		Assert.Equal(250 / 3.5f * 0.25f, Host.Bus().frontright.motorTorque);
		selectedBikeData.selectedbike = null;
	}

	[Fact]
	public void BrakingWindsTheTorqueDown()
	{
		Game.Play("LEVEL1", "key:UP:0.2", "key:DOWN:0.2");
		// The rear torque must have fallen below a quarter of the driving value, about 4.46,
		// without reaching zero, and the front must still get twice the rear.
		Assert.InRange(Host.Bus().rearleft.motorTorque, 0.1f, 250 / 3.5f * 0.25f / 4);
		Assert.Equal(Host.Bus().rearleft.motorTorque * 2, Host.Bus().frontright.motorTorque);
	}

	[Fact]
	public void GearsShiftUpAndDownByWheelRpm()
	{
		Game.Play("LEVEL1", "rpm:1000", "wait:0.1");
		Assert.Equal(1, Host.Bus().currentgear);
		// The second run repeats the shift up before dropping rpm, so the shift down starts from
		// gear 1.
		Game.Play("LEVEL1", "rpm:1000", "wait:0.1", "rpm:300", "wait:0.1");
		Assert.Equal(0, Host.Bus().currentgear);
	}

	[Fact]
	public void ReverseTurnsTheWheelsBackAndBrakingKeepsTheBusMoving()
	{
		Game.Play("LEVEL1", "wait:0.1");
		multitouch.gearG = true;
		Engine.Keys.Add(KeyCode.UpArrow);
		Host.Frames(0.1f);
		// The reverse factor -0.1 gives about -7.14 at the front and about -3.57 at the rear.
		Assert.Equal(250 / 3.5f * -0.1f, Host.Bus().frontleft.motorTorque);
		Assert.Equal(250 / 3.5f * -0.1f / 2, Host.Bus().rearright.motorTorque);
		Engine.Keys.Clear();
		Host.Bus().rigidbody.velocity = new Vector3(0, 0, 5);
		Engine.Keys.Add(KeyCode.DownArrow);
		Host.Frames(0.1f);
		// While the down arrow is held in reverse, the forward speed of 5 is expected to stay;
		// once it is released, the speed drops to 0.
		Assert.Equal(5, Host.Bus().rigidbody.velocity.z);
		Engine.Keys.Clear();
		Host.Frames(0.1f);
		Assert.Equal(0, Host.Bus().rigidbody.velocity.z);
	}

	[Fact]
	public void TheFrontWheelsSlipWhileTheBusRollsBackAndGripAgainAfter()
	{
		Game.Play("LEVEL1", "rpm:-100", "hold:400,400:0.1");
		// Negative rpm means the bus rolls back, and both front friction values must drop;
		// positive rpm must bring them back to 1.
		Assert.Equal(0.05f, Host.Bus().frontleft.forwardFriction.stiffness);
		Assert.Equal(0.022f, Host.Bus().frontright.sidewaysFriction.stiffness);
		Game.Play("LEVEL1", "rpm:-100", "hold:400,400:0.1", "rpm:100", "hold:400,400:0.1");
		Assert.Equal(1, Host.Bus().frontright.forwardFriction.stiffness);
		Assert.Equal(1, Host.Bus().frontleft.sidewaysFriction.stiffness);
	}

	[Fact]
	public void TheCameraButtonCyclesTheViews()
	{
		Game.Play("LEVEL1", "wait:5", "click:camsymbol", "click:camsymbol", "wait:0.1");
		Assert.Equal(2, JControlledCar.camview);
		Assert.NotNull(GameObject.Find("driver"));
		Game.Play("LEVEL1", "wait:5", "click:camsymbol", "click:camsymbol", "click:camsymbol", "click:camsymbol", "wait:0.1");
		Assert.Equal(1, JControlledCar.camview);
		Assert.Null(GameObject.Find("driver"));
	}

	[Fact]
	public void DraggingTheSteeringWheelTurnsItAndItSpringsBack()
	{
		// The angle is static, so it is reset to keep an earlier drag from shifting the result.
		steering.angle = 0;
		string output = Game.Play("LEVEL1", "wait:5", "drag:180,200:250,180");
		Assert.Contains("value of angle90", output);
		Assert.Equal(90, Host.Bus().frontright.steerAngle, 0.01f);
		// After release the wheel is expected to come back to 0.1, not exactly 0.
		Assert.Equal(0.1f, steering.angle);
	}

	[Fact]
	public void ReachingTheDestinationRatesTheDrivingTime()
	{
		string output = Game.Play("LEVEL2", "wait:120", "hit:Destination", "wait:0.1");
		Assert.Contains("scene: levelcomplete", output);
		Assert.Equal(200, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(3, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void HittingAnObstacleFailsTheLevel()
	{
		Assert.Contains("scene: levelfail", Game.Play("LEVEL1", "wait:1", "hit:obstacle"));
	}

	[Fact]
	public void WaypointsCarryTheirObjectOnceTheLevelIsComplete()
	{
		Game.Play("LEVEL1", "wait:0.1");
		// The bus is switched off so only the waypoint movement acts on offflight.
		Host.Bus().gameObject.SetActive(false);
		JControlledCar.levelcomplete = true;
		Host.Frames(9.9f);
		Assert.Equal(new Vector3(0, 5, 100), GameObject.Find("offflight").transform.position);
		Host.Frames(0.5f);
		Vector3 w1 = GameObject.Find("w1").transform.position;
		// Within half a second offflight must come at least 5 units closer to w1.
		Assert.True(Vector3.Distance(GameObject.Find("offflight").transform.position, w1) < Vector3.Distance(new Vector3(0, 5, 100), w1) - 5);
		JControlledCar.levelcomplete = false;
	}

	[Fact]
	public void PauseStopsTimeAndCloseResumesWithTheControls()
	{
		Game.Play("LEVEL1", "wait:5", "click:pause");
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(GameObject.Find("pausescreen"));
		Sound_RS.Sound = false;
		Game.Play("LEVEL1", "wait:5", "click:pause", "click:close", "wait:0.1");
		// Sound is restored before the asserts, so a failing assert cannot leave it off for later
		// tests.
		Sound_RS.Sound = true;
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.Null(GameObject.Find("pausescreen"));
		Assert.NotNull(GameObject.Find("GDrivee"));
	}

	[Fact]
	public void PauseHomeRetryAndMoreGamesAnswer()
	{
		Assert.Contains("scene: Menu 1", Game.Play("LEVEL1", "wait:5", "click:pause", "click:home"));
		Assert.Equal(1, Time.timeScale);
		// The pattern needs LEVEL1 to load twice, once at the start and once from retry; (.|\n)
		// lets the match cross lines.
		Assert.Matches("scene: LEVEL1(.|\n)*scene: LEVEL1", Game.Play("LEVEL1", "wait:5", "click:pause", "click:retry"));
		Assert.Contains("url: market://", Game.Play("LEVEL1", "wait:5", "click:pause", "click:mgames"));
	}
}
