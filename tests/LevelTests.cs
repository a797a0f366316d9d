/*
 * Checks in-level behaviour in the City, Desert and Snow scenes: the tutorial's step order and
 * saved completion, the parking zone's energy value and hand-over to the trailer stage, the
 * bridge's hinge chain, the warehouses and the plate. Inputs are sent as messages to named
 * objects, and each message is followed by a frame so that Update code reacts before the asserts.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// Sends the trigger message to the parking zone as if the named car end's collider touched it,
	/// then runs one frame.
	/// </summary>
	static void Trigger(string message, string end)
	{
		Obj("ParkingZone").SendMessage(message, Obj(end).GetComponent<Collider>());
		PlayerLoop.Frame();
	}

	[Fact]
	public void TutorialTeachesItsEightStepsInOrderAndSavesCompletion()
	{
		Load("City");
		TutorialHandler tutorial = Script<TutorialHandler>();
		Click("Tutorial", "Brake");
		// Brake and then SliderInput, sent before the listed sequence, leave the counter at one
		// step.
		Click("Tutorial", "SliderInput");
		Assert.Equal(1, tutorial.steps);
		string[] inputs = { "Accelerate", "SliderInput", "Accelerate", "Brake", "SliderInput", "Indicator", "Accelerate", "SteeringTurned" };
		TutorialHandler.Tutorial[] states = { TutorialHandler.Tutorial.gear, TutorialHandler.Tutorial.acceleration, TutorialHandler.Tutorial.brake,
			TutorialHandler.Tutorial.reverse, TutorialHandler.Tutorial.indicator, TutorialHandler.Tutorial.acceleration, TutorialHandler.Tutorial.steering,
			TutorialHandler.Tutorial.complete };
		// Each input moves the tutorial to the state at the same index, so Accelerate first goes
		// to gear, and the reverse instruction shows after the second input.
		for (int step = 0; step < 8; step++)
		{
			Click("Tutorial", inputs[step]);
			Assert.Equal(states[step], tutorial.state_tutorial);
			if (step == 1) Assert.Equal("Tap and Hold\n the acceleration paddle\n to move Backward\n while the gear is on Reverse", TextOf("mtext_instr"));
		}
		// Completion is saved as the string true, not an int, and the static flag is set for the
		// rest of the run.
		Assert.Equal("true", PlayerPrefs.GetString(GameSaveData.prefs_tutDone));
		Assert.True(StaticVariables.sv_tutorialDone);
		Assert.False(tutorial.enabled);
		Assert.False(Obj("Tutorial").GetComponent<Image>().enabled);
		// After 0.6 seconds the instruction panel has shrunk to zero width.
		Wait(0.6f);
		Assert.Equal(0f, Obj("mg_intrPanel").transform.localScale.x);
	}

	[Fact]
	public void TutorialPointerSitsOnTheTaughtControlAndSlidesAlongTheGear()
	{
		Load("City");
		Assert.Equal(new Vector2(-60, 115).ToString(), Obj("Tutorial").GetComponent<RectTransform>().anchoredPosition.ToString());
		Assert.Equal("Tap and Hold\n the acceleration paddle\n to move forward\n while the gear is on Drive", TextOf("mtext_instr"));
		Click("Tutorial", "Accelerate");
		// Right after Accelerate the pointer sits at y 493; half a second later it has moved down
		// to somewhere strictly between 300 and 493.
		Assert.Equal(493f, Obj("Tutorial").transform.localPosition.y);
		Wait(0.5f);
		float y = Obj("Tutorial").transform.localPosition.y;
		Assert.True(y < 493 && y > 300);
	}

	[Fact]
	public void BothEndsHeldInTheZoneForASecondHandOverToTheTrailerStage()
	{
		Load("City");
		// Worked values: the front end alone gives 25, the back end alone 45, both together 85,
		// and no end gives 0.
		Trigger("OnTriggerStay", "CarFront");
		Assert.Equal(25, EnergyBar.ValuePassed);
		Trigger("OnTriggerExit", "CarFront");
		Assert.Equal(0, EnergyBar.ValuePassed);
		Trigger("OnTriggerStay", "CarBack");
		Assert.Equal(45, EnergyBar.ValuePassed);
		Trigger("OnTriggerStay", "CarFront");
		Assert.Equal(85, EnergyBar.ValuePassed);
		// With both ends inside, the truck is kinematic until the trailer stage starts a second
		// later, and then it is released.
		Assert.True(Obj("Truck").GetComponent<Rigidbody>().isKinematic);
		Wait(1);
		Assert.True(Active("TrailerStage"));
		Assert.False(Active("ParkingZone"));
		Assert.False(Obj("ParkingZone").GetComponent<BoxCollider>().enabled);
		Assert.False(Obj("Truck").GetComponent<Rigidbody>().isKinematic);
	}

	[Fact]
	public void LeavingTheZoneBeforeTheSecondResetsTheParking()
	{
		Load("City");
		Trigger("OnTriggerStay", "CarFront");
		Trigger("OnTriggerStay", "CarBack");
		Wait(0.5f);
		// Leaving with the front while the back stays gives 25, not the back-only 45, and the
		// following second passes without a hand-over.
		Trigger("OnTriggerExit", "CarFront");
		Assert.Equal(25, EnergyBar.ValuePassed);
		Wait(1);
		Assert.False(Active("TrailerStage"));
		Assert.True(Active("ParkingZone"));
		Trigger("OnTriggerExit", "CarBack");
		Assert.Equal(0, EnergyBar.ValuePassed);
	}

	[Fact]
	public void BridgeHingesItsLinksInAChainToItsEndAndMovesItsEndRight()
	{
		Load("Desert");
		Rigidbody previous = Obj("Bridge").GetComponent<Rigidbody>();
		// Brick n sits at x 100 + n and hangs from the previous rigidbody, with brick 0 on the
		// Bridge itself, so the ten bricks form one chain that ends at BridgeEnd.
		for (int link = 0; link < 10; link++)
		{
			GameObject brick = Obj("Brick" + link);
			Assert.Equal(new Vector3(100 + link, 0, 0), brick.transform.position);
			HingeJoint hinge = brick.GetComponent<HingeJoint>();
			Assert.Same(previous, hinge.connectedBody);
			Assert.Equal((5f, -200f, 2f), (hinge.spring.spring, hinge.spring.targetPosition, hinge.spring.damper));
			Assert.Equal((550f, RigidbodyConstraints.FreezePositionZ), (brick.GetComponent<Rigidbody>().mass, brick.GetComponent<Rigidbody>().constraints));
			if (link < 9) previous = brick.GetComponent<Rigidbody>();
		}
		Assert.Same(Obj("Brick9").GetComponent<Rigidbody>(), Obj("BridgeEnd").GetComponent<HingeJoint>().connectedBody);
		// Left puts the end at x 110 and right puts it at 610, 500 further on.
		Click("Bridge", "MoveObj", "left");
		Assert.Equal(110f, Obj("BridgeEnd").transform.position.x);
		Click("Bridge", "MoveObj", "right");
		Assert.Equal(610f, Obj("BridgeEnd").transform.position.x);
	}

	[Fact]
	public void WarehousesAreActivatedOnStart()
	{
		Load("Snow");
		Assert.True(Active("Warehouse1") && Active("Warehouse2"));
	}

	[Fact]
	public void PlateMovesAndTurnsToARandomPlaceInASecond()
	{
		Load("City");
		Click("Plate", "PichiArrange");
		Wait(1);
		Vector3 position = Obj("Plate").transform.position, angles = Obj("Plate").transform.eulerAngles;
		// Every position component must be a whole number from 0 to 14, and the z angle must lie
		// between 0 and 4.
		foreach (float value in new[] { position.x, position.y, position.z }) Assert.True(value >= 0 && value <= 14 && value == (int)value);
		Assert.True(angles.z >= 0 && angles.z <= 4 && angles.x == (int)angles.x);
	}
}
