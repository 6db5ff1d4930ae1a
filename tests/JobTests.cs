/*
 * Drives the game through Play, one scripted session per test, and checks what the player would
 * see or hear: printed sound, movie and URL lines, objects shown or hidden, positions, Euler
 * angles compared as strings, and some static counters of the game scripts. Each test builds a new
 * Play, so those statics start over, and time moves only through wait commands. The waits used
 * here fit a first delivery about 3 s after a control is chosen and one every 10 s after that.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// One test a job of shared/JOBS.md, on what the player sees.
public class JobTests {
	/// <summary>
	/// Counts non-overlapping literal matches; Regex.Escape keeps dots or parentheses in the line
	/// from acting as pattern syntax.
	/// </summary>
	static int Count(string text, string line) {
		return Regex.Matches(text, Regex.Escape(line)).Count;
	}

	[Fact]
	public void ControlSelectHoldsTimeUntilAControlIsChosen() {
		// Five seconds pass with no control chosen, but with the time scale at 0 no delivery sound
		// is printed; the machine is heard only 3.1 s after Xbox is clicked.
		Play play = new Play("wait 5");
		Assert.Contains("movie: justbat.mp4", play.Printed);
		Assert.Equal(0, Time.timeScale);
		Assert.DoesNotContain("BowlingMachine", play.Printed);
		Assert.Contains("sound: BowlingMachine", play.Run("click Xbox", "wait 3.1"));
		Assert.False(Play.Up("ControlSelectCanvas"));
	}

	[Fact]
	public void MachineBowlsWithSoundAndPitchMarkerAndTheBallBouncesQuieter() {
		Play play = new Play("click KeyBoard");
		// The first delivery prints the machine sound at volume 1, and the ball then moves towards
		// negative z at more than 20 units per second.
		Assert.Contains("sound: BowlingMachine volume 1", play.Run("wait 3.1"));
		Assert.True(Play.Velocity().z < -20);
		Vector3 marker = Play.Object("PitchMarker(Clone)").transform.position;
		// The marker's height is fixed at 0.481; only its z is checked against a range.
		Assert.Equal(0.481f, marker.y);
		Assert.InRange(marker.z, -10.4f, 8.6f);
		string bounces = play.Run("hit Floor", "hit Floor");
		// Two floor bounces in a row print volume 1 and then 0.95.
		Assert.Contains("sound: Ball(Clone) volume 1\nsound: Ball(Clone) volume 0.95", bounces);
		// By 12.95 s in, about 10 s after it was bowled, the ball is gone.
		play.Run("wait 9.85");
		Assert.Null(Play.Object("Ball(Clone)"));
	}

	[Fact]
	public void SpunBallTurnsOffTheFloorAndFlatBallDoesNot() {
		Play play = new Play("click KeyBoard", "wait 3.1");
		float flat = Play.Velocity().x;
		// The first ball's bounce leaves its sideways velocity exactly unchanged.
		play.Run("hit Floor");
		Assert.Equal(flat, Play.Velocity().x);
		play.Run("wait 60");
		// After 60 s more, seven balls have been bowled, and the spin is read before that ball
		// bounces.
		Assert.Equal(7, Bowling.BallCount);
		float spin = AddSpinToBowlOnCollisonWithFloorAndVaryBounce.RandomSpinX;
		float before = Play.Velocity().x;
		play.Run("hit Floor");
		// The bounce must add RandomSpinX as a sideways force for one step. Rigidbody.AddForce
		// adds force times step over mass, so with a step of 0.02 and a mass of 0.165, a spin of 3
		// gives a change of about 0.364 in x.
		Assert.Equal(spin * 0.02f / 0.165f, Play.Velocity().x - before, 3);
		// The spin is used up by that bounce and RandomSpinX goes back to 0.
		Assert.Equal(0, AddSpinToBowlOnCollisonWithFloorAndVaryBounce.RandomSpinX);
	}

	[Fact]
	public void BatMovesClampedAndSwingsAndItsFaceTurns() {
		Play play = new Play("click KeyBoard", "axis Horizontal 1", "wait 0.02");
		// Full right input moves the bat 0.06 in one 0.02 s step.
		Assert.Equal(0.06f, Play.Object("Bat").transform.position.x, 4);
		play.Run("wait 1");
		// One more second would carry the bat far past 1, so it stops at 1, and the camera rig
		// follows it to the same x.
		Assert.Equal(1, Play.Object("Bat").transform.position.x);
		Assert.Equal(1, Play.Object("CameraRig").transform.position.x);
		play.Run("axis Swing 1", "wait 0.04");
		// The stub folds a pitch beyond 90 degrees back into -90..90, moving the rest into y and
		// z: Euler(150, 0, 0), for one, reads back as (30, 180, 180).
		Assert.Equal("(30, 180, 180)", Play.Object("Bat").transform.eulerAngles.ToString());
		play.Run("axis Swing -1", "wait 0.04");
		Assert.Equal("(30, 0, 0)", Play.Object("Bat").transform.eulerAngles.ToString());
		play.Run("axis Swing 0", "wait 0.04");
		// A reading of 270 is a pitch of -90 given in [0,360).
		Assert.Equal(270, Play.Object("Bat").transform.eulerAngles.x);
		play.Run("axis Swing -0.5", "press BatFaceRight", "wait 2", "release BatFaceRight");
		// Holding BatFaceRight for 2 s during a half back swing turns the bat to a yaw of 70 and a
		// roll of 20; BatFaceStraight sets both back to 0 within one step.
		Assert.Equal("(330, 70, 20)", Play.Object("Bat").transform.eulerAngles.ToString());
		play.Run("click BatFaceStraight", "wait 0.02");
		Assert.Equal("(330, 0, 0)", Play.Object("Bat").transform.eulerAngles.ToString());
	}

	[Fact]
	public void BatHitPushesTheBallAlongItsFaceOnceADelivery() {
		Play play = new Play("click KeyBoard", "wait 3.1");
		Vector3 before = Play.Velocity();
		// A sweet-spot hit with the bat at rest prints the face sound at volume 0.714.
		Assert.Contains("sound: BatFace volume 0.714", play.Run("hit BatFace 0 0.14533 0"));
		// Multiplying the velocity change by mass 0.165 over step 0.02 turns it back into a force.
		// That force must be 20 along the face's downward axis, within a squared error of 0.01,
		// which is about 0.1 in length.
		Vector3 push = (Play.Velocity() - before) * (0.165f / 0.02f) - (-Play.Object("BatFace").transform.up) * 20;
		Assert.True(push.x * push.x + push.y * push.y + push.z * push.z < 0.01f, "pushed " + push);
		before = Play.Velocity();
		// A second face hit on the same delivery leaves the velocity exactly as it was, though the
		// handle still sounds at 0.7.
		play.Run("hit BatFace 0 0.14533 0");
		Assert.Equal(before, Play.Velocity());
		Assert.Contains("sound: BatHandle volume 0.7", play.Run("hit BatHandle"));
		play.Run("wait 10");
		before = Play.Velocity();
		// On the next delivery, 10 s later, a hit at x 0.085 instead of 0 gives no push.
		play.Run("hit BatFace 0.085 0.14533 0");
		Assert.Equal(before, Play.Velocity());
		// The waits bring the third delivery while the swing axis is held at -0.5, and a face hit
		// then gives no push either.
		play.Run("wait 9.98", "axis Swing -0.5", "wait 0.02");
		before = Play.Velocity();
		play.Run("hit BatFace 0 0.14533 0");
		Assert.Equal(before, Play.Velocity());
	}

	[Fact]
	public void SixReachesTheBoardWithItsMarksAndTheOvers() {
		Play play = new Play("click KeyBoard", "wait 2");
		// Two seconds in, before the first delivery, the score card is shown.
		Assert.True(Play.Object("ScoreCard").GetComponent<MeshRenderer>().enabled);
		// Entering the six zone and then hitting the wall scores 6, puts 6 on the board and places
		// the wall impact at z 59.
		play.Run("wait 1.1", "enter Score6", "hit Wall", "wait 0.2");
		Assert.Equal(6, ScoreKeeper.Score);
		Assert.Equal("6", Play.Object("ScoreText").GetComponent<TextMesh>().text);
		Assert.NotNull(Play.Object("ImpactEffect(Clone)"));
		Assert.Equal(59, Play.Object("BallWallImpact(Clone)").transform.position.z);
		play.Run("wait 6.8");
		// At 10.1 s only the first delivery has been counted, which reads as 0.1 of 5 overs.
		Assert.Equal("0.1/5", Play.Object("OversText").GetComponent<TextMesh>().text);
		play.Run("wait 21");
		// By 31.1 s the score card is hidden again.
		Assert.False(Play.Object("ScoreCard").GetComponent<MeshRenderer>().enabled);
	}

	[Fact]
	public void BowledShowsTheOutAndStopsBowlingUntilRestartOut() {
		Play play = new Play("click KeyBoard", "wait 3.1", "hit MiddleStump");
		string printed = play.Run("wait 0.1");
		Assert.Contains("sound: OutCanvas", printed);
		Assert.True(Play.Up("OutCanvas"));
		// Being out slows time to a tenth instead of stopping it, and the camera's local angles
		// turn to a pitch of 10.1 and a yaw of 180.
		Assert.Equal(0.1f, Time.timeScale);
		Assert.Equal("(10.1, 180, 0)", Play.Object("MainCamera").transform.localEulerAngles.ToString());
		// A reading of 354 is a tilt of -6 degrees about x. The left bail rises above 1.192, and
		// its glow child is active.
		Assert.Equal(354, Play.Object("MiddleStump").transform.eulerAngles.x, 3);
		Assert.True(Play.Object("LeftBail").transform.position.y > 1.192f);
		Assert.True(Play.Object("LeftBail").transform.Find("Bail Glow Left 1").gameObject.activeSelf);
		// A hundred seconds with the out screen up print no delivery; RestartOut and a new control
		// choice start bowling again.
		Assert.DoesNotContain("BowlingMachine", play.Run("wait 100"));
		play.Run("click RestartOut", "click KeyBoard");
		Assert.False(Play.Up("OutCanvas"));
		Assert.Contains("sound: BowlingMachine", play.Run("wait 3.1"));
	}

	[Fact]
	public void BowlersStumpsTiltAndSoundOnceForTheSet() {
		Play play = new Play("click KeyBoard", "wait 3.1");
		string printed = play.Run("hit BowlerLeftStump", "hit BowlerMiddleStump", "hit BowlerRightStump");
		// Hitting all three stumps prints a single stump sound.
		Assert.Equal(1, Count(printed, "Stump volume"));
		play.Run("wait 0.1");
		// The left stump tilts -6 degrees about both x and z, and the right one about z, each
		// reading back as 354.
		Assert.Equal(354, Play.Object("BowlerLeftStump").transform.eulerAngles.x, 3);
		Assert.Equal(354, Play.Object("BowlerLeftStump").transform.eulerAngles.z, 3);
		Assert.Equal(354, Play.Object("BowlerRightStump").transform.eulerAngles.z, 3);
		Transform bail = Play.Object("BowlerRightBail").transform;
		GameObject glow = bail.Find("Bail Glow Right 1").gameObject;
		// The bail's glow blinks: on 0.1 s after the hit, off at 0.2 s and on again 0.02 s later.
		Assert.True(bail.position.x > 0.057f && glow.activeSelf);
		play.Run("wait 0.1");
		Assert.False(glow.activeSelf);
		play.Run("wait 0.02");
		Assert.True(glow.activeSelf);
	}

	[Fact]
	public void FiveOversEndAtTheThirtyFirstCountAndRestart() {
		// Score4 is entered before the first delivery. The five-over end doesn't come by 302.96 s;
		// it waits for the 31st count, which comes by 303 s.
		Play play = new Play("click KeyBoard", "enter Score4", "wait 302.96");
		Assert.False(Play.Up("FiveOverEndCanvas"));
		play.Run("wait 0.04");
		Assert.Equal(31, Bowling.BallCounterFiveOvers);
		Assert.True(Play.Up("FiveOverEndCanvas"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("5.0/5", Play.Object("OversText").GetComponent<TextMesh>().text);
		// PlayAgain hides the end canvas and sets the five-over count back to 0.
		play.Run("click PlayAgain");
		Assert.False(Play.Up("FiveOverEndCanvas"));
		Assert.Equal(0, Bowling.BallCounterFiveOvers);
	}

	[Fact]
	public void SubmittedScoreComesBackFromTheServerOnlyWithNameAndEmail() {
		// Submitting a name with no email shows a warning.
		Play play = new Play("click KeyBoard", "wait 3.1", "enter Score4", "wait 302", "type Name Ann", "click Submit");
		Assert.True(Play.Up("Warning"));
		// With the name cleared and only an email given, nothing reaches the end leaderboard.
		play.Run("type Name", "type Email ann@example.com", "click Submit");
		Assert.False(Play.Up("EndLeaderBoard"));
		// With both fields filled in, the warning, the button and the name field hide, and the end
		// leaderboard reads Ann 4; after PlayAgain, the pause menu's leaderboard reads the same.
		play.Run("type Name Ann", "click Submit", "wait 0.1");
		Assert.False(Play.Up("Warning") || Play.Up("Submit") || Play.Up("Name"));
		Assert.Equal("Ann 4", Play.Object("EndLeaderBoard").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal("4", Play.Object("FinalScore").GetComponent<UnityEngine.UI.Text>().text);
		play.Run("click PlayAgain", "key Escape", "click LeaderBoardButton", "wait 0.1");
		Assert.Equal("Ann 4", Play.Object("LeaderBoard").GetComponent<UnityEngine.UI.Text>().text);
	}

	[Fact]
	public void PauseMenuPausesResumesLinksListsControlsAndRestarts() {
		// Escape, one second in, pauses at a time scale of 0.
		Play play = new Play("click KeyBoard", "wait 1", "key Escape");
		Assert.True(Play.Up("PauseCanvas"));
		Assert.Equal(0, Time.timeScale);
		// Each of the four link buttons prints an open URL line, and Quit prints quit.
		string links = play.Run("click WebsiteButton", "click LikeButton", "click VisitDorteTo", "click FacebookLike", "click Quit");
		Assert.Equal(4, Count(links, "open URL: http"));
		Assert.Contains("quit", links);
		play.Run("click ControlsButton");
		Assert.True(Play.Up("ControlsList") && Play.Up("CloseControlsButton"));
		play.Run("click CloseControlsButton");
		Assert.False(Play.Up("ControlsList"));
		// Escape with the controls list open closes both the list and the pause canvas and sets
		// the time scale back to 1. Restart then prints the movie line again and shows the control
		// choice.
		play.Run("click ControlsButton", "key Escape", "wait 0.02");
		Assert.False(Play.Up("PauseCanvas") || Play.Object("ControlsList").activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("movie: justbat.mp4", play.Run("click PauseButton", "click Restart"));
		Assert.True(Play.Up("ControlSelectCanvas"));
	}

	[Fact]
	public void CamerasFollowTheBatTheSwingAndTheBall() {
		// Holding LookBackButton turns the rig to a yaw of 270 and a pitch of 354, which is -6.
		Play play = new Play("click KeyBoard", "wait 3.1", "press LookBackButton", "axis Swing 0.5", "wait 0.04");
		Assert.Equal("(354, 270, 0)", Play.Object("CameraRig").transform.eulerAngles.ToString());
		Transform follow = Play.Object("FollowCamera").transform;
		Vector3 toBall = Play.Object("Ball(Clone)").transform.position - follow.position;
		Vector3 forward = follow.rotation * new Vector3(0, 0, 1);
		// The cosine between the camera's rotated z axis and the direction to the ball; above 0.99
		// means within about 8 degrees.
		float cos = (toBall.x * forward.x + toBall.y * forward.y + toBall.z * forward.z) / (float)System.Math.Sqrt(toBall.x * toBall.x + toBall.y * toBall.y + toBall.z * toBall.z);
		Assert.True(cos > 0.99f, "looks away from the ball by " + cos);
		Vector3 atBall = follow.eulerAngles;
		// Releasing the button changes the follow camera's angles and sets the rig back to (0, 0,
		// 0).
		play.Run("release LookBackButton", "wait 0.04");
		Assert.NotEqual(atBall, follow.eulerAngles);
		Assert.Equal("(0, 0, 0)", Play.Object("CameraRig").transform.eulerAngles.ToString());
	}

	[Fact]
	public void BatShowsItsFaceAndWhereTheBallMetIt() {
		// A face hit at x 0.02, y 0.1, followed by holding LookAtBatFaceButton, turns the bat to
		// (270, 180, 0) and shows the indicator at the same x of 0.02.
		Play play = new Play("click KeyBoard", "wait 3.1", "hit BatFace 0.02 0.1 0", "press LookAtBatFaceButton", "wait 0.04");
		Assert.Equal("(270, 180, 0)", Play.Object("Bat").transform.eulerAngles.ToString());
		Assert.Equal("(0.02, 0.603, -9.4)", Play.Object("BatBallIndicator").transform.position.ToString());
		Assert.True(Play.Up("BatBallIndicator"));
		// The indicator hides one step after the button is released.
		play.Run("release LookAtBatFaceButton", "wait 0.02");
		Assert.False(Play.Up("BatBallIndicator"));
	}
}
