// The game's Scene1, built from the project's own classes and wired as the editor's scene would wire it:
// the floor at y 0.481, the machine's hole 1.6 above it at the bowler's end, the batsman's stumps at
// z -10.4 and the wall with the score board at z 59.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scene1 {
	/// <summary>
	/// Set before Build. The leaderboards append add and list to it directly, so it must end in a
	/// slash, as the server's Address does.
	/// </summary>
	public static string LeaderboardAddress;
	// What the scene wires to each button's click.
	public static readonly Dictionary<GameObject, Action> Clicks = new Dictionary<GameObject, Action>();
	/// <summary>
	/// Every canvas and menu panel Build makes, in order; Game's show lists the active ones.
	/// </summary>
	public static readonly List<GameObject> Panels = new List<GameObject>();

	/// <summary>
	/// The parent is set before the local position, so x, y and z are relative to it, and activity
	/// is set last. Activate does nothing while Engine.Load is running Build; Load activates the
	/// active roots afterwards.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool active = true) {
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		g.SetActive(active);
		return g;
	}

	static GameObject Panel(string name, GameObject parent, bool active) {
		GameObject g = Make(name, parent, active: active);
		Panels.Add(g);
		return g;
	}

	/// <summary>
	/// A button with a click action is recorded in Clicks; one without is reached only through
	/// pointer handlers on components added to it.
	/// </summary>
	static GameObject Button(string name, GameObject canvas, Action click = null, bool active = true) {
		GameObject g = Make(name, canvas, active: active);
		if (click != null) Clicks[g] = click;
		return g;
	}

	/// <summary>
	/// A prefab root is never active in the hierarchy, so it never updates and FindWithTag passes
	/// it over. Copy does not carry the flag over, so clones are live.
	/// </summary>
	static GameObject Prefab(string name) {
		GameObject g = Make(name);
		g.prefab = true;
		return g;
	}

	static GameObject Sounding(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0) {
		GameObject g = Make(name, parent, x, y, z);
		g.AddComponent<AudioSource>();
		return g;
	}

	/// <summary>
	/// The leaderboard starts inactive, so its HSController's OnEnable, and with it the post and
	/// the fetch, runs each time the panel becomes active.
	/// </summary>
	static GameObject LeaderBoard(string name, GameObject canvas) {
		GameObject g = Panel(name, canvas, false);
		g.AddComponent<Text>();
		HSController scores = g.AddComponent<HSController>();
		scores.addScoreURL = LeaderboardAddress + "add";
		scores.highscoreURL = LeaderboardAddress + "list";
		return g;
	}

	/// <summary>
	/// Bails sit at y 1.192 with two inactive glow children, such as "Bail Glow Left 1" and "2";
	/// the bowler's bails reuse the same glow names.
	/// </summary>
	static GameObject Bail(string name, string glow, float x, float z) {
		GameObject bail = Make(name, null, x, 1.192f, z);
		for (int i = 1; i <= 2; i++) Make("Bail Glow " + glow + " " + i, bail, active: false).AddComponent<BailGlowOnOff>();
		return bail;
	}

	/// <summary>
	/// A stump stands at floor height, 0.481, with a collider and its own sound source.
	/// </summary>
	static GameObject Stump(string name, float x, float z) {
		GameObject g = Sounding(name, null, x, 0.481f, z);
		g.AddComponent<Collider>();
		return g;
	}

	public static void Build() {
		// Both are emptied first so that a second Build holds only this build's buttons and
		// panels, not keys of destroyed objects.
		Clicks.Clear();
		Panels.Clear();
		// ControlSelect updates before BowledEnd, so that the out's slow motion holds.
		ControlSelect control = Make("ControlSelect").AddComponent<ControlSelect>();
		PauseMenu pause = Make("PauseMenu").AddComponent<PauseMenu>();
		BowledEnd bowled = Make("BowledEnd").AddComponent<BowledEnd>();
		FiveOverEnd fiveOvers = Make("FiveOverEnd").AddComponent<FiveOverEnd>();
		ScoreKeeper keeper = Make("ScoreKeeper").AddComponent<ScoreKeeper>();

		// The ball and the markers that the scripts place.
		GameObject ball = Prefab("Ball");
		// Game finds the ball in play by this tag; clones keep it because Copy copies the tag.
		ball.tag = "Ball";
		ball.AddComponent<Rigidbody>().mass = 0.165f;
		ball.AddComponent<Collider>();
		ball.AddComponent<AudioSource>();
		ball.AddComponent<DestroyBallAndPlayBounceSound>();
		ball.AddComponent<AddSpinToBowlOnCollisonWithFloorAndVaryBounce>();
		GameObject pitchMarker = Prefab("PitchMarker");
		GameObject wallImpact = Prefab("BallWallImpact");
		GameObject impactEffect = Prefab("ImpactEffect");
		GameObject roofHit = Prefab("RoofHit");

		// The tag Floor is what the ball's spin script tests for.
		Make("Floor", null, 0, 0.481f, 0).tag = "Floor";
		Bowling bowling = Sounding("BowlingMachine", null, 0, 1.2f, 8.6f).AddComponent<Bowling>();
		// The hole is a child, so its world height is 1.2 + 0.881 = 2.081, which is 1.6 above the
		// floor at 0.481.
		bowling.machineHole = Make("MachineHole", bowling.gameObject, 0, 0.881f, 0).transform;
		bowling.ballPrefab = ball.GetComponent<Rigidbody>();
		bowling.BallPositionPrefab = pitchMarker;
		bowling.ForceZ = 220;

		// The bat: its pivot is the toe of the blade, its face pushes along -up.
		LeftJoystick stick = Make("LeftJoystick").AddComponent<LeftJoystick>();
		BatSwing swing = Make("BatSwing").AddComponent<BatSwing>();
		// The bat starts at z -9.2, midway between ZTmin -9.8 and ZTmax -8.6, at the one height
		// that YTmin and YTmax share.
		GameObject bat = Make("Bat", null, 0, 0.5029f, -9.2f);
		BatControls controls = bat.AddComponent<BatControls>();
		controls.LJoystick = stick;
		controls.BSwing = swing;
		controls.XTmin = -1;
		controls.XTmax = 1;
		controls.YTmin = controls.YTmax = 0.5029f;
		controls.ZTmin = -9.8f;
		controls.ZTmax = -8.6f;
		GameObject batFace = Sounding("BatFace", bat);
		batFace.AddComponent<BatBallCollision>().ForceConstant = 20;
		Sounding("BatHandle", bat, 0, 0, 0.62f).AddComponent<BallNoiseOnHandle>();

		// The rig stands 1.8 behind the batsman's stumps (-12.2 against -10.4). The camera is
		// 0.056 above it, at y 1.456, and its pitch of 356.61 is the same angle as -3.39.
		GameObject rig = Make("CameraRig", null, 0, 1.4f, -12.2f);
		GameObject camera = Make("MainCamera", rig, 0, 0.056f, 0);
		camera.transform.localEulerAngles = new Vector3(356.61f, 0, 0);
		CameraControls cameraControls = rig.AddComponent<CameraControls>();
		cameraControls.Bat = bat.transform;
		cameraControls.BSwing = swing;
		cameraControls.CameraRotateSpeed = 1;
		GameObject follow = Make("FollowCamera", null, 10, 4, 0);
		// CameraTrack is a root object of its own, not a child of FollowCamera.
		follow.AddComponent<FollowBall2>().defaultCameraTrack = Make("CameraTrack", null, 0, 0.5f, -5).transform;

		// The batsman's stumps at z -10.4 and the bowler's at the other crease.
		Stump("LeftStump", -0.114f, -10.4f).AddComponent<LeftStumpAnimation>();
		Stump("MiddleStump", 0, -10.4f).AddComponent<MiddleStumpAnimation>();
		Stump("RightStump", 0.114f, -10.4f).AddComponent<RightStumpAnimation>();
		Bail("LeftBail", "Left", -0.057f, -10.4f).AddComponent<LeftBailDropAnimation>();
		Bail("RightBail", "Right", 0.057f, -10.4f).AddComponent<RightBailDropAnimation>();
		Stump("BowlerLeftStump", -0.114f, 9.72f).AddComponent<BowlerLeftStumpAnimation>();
		Stump("BowlerMiddleStump", 0, 9.72f).AddComponent<BowlerMiddleStumpAnimation>();
		Stump("BowlerRightStump", 0.114f, 9.72f).AddComponent<BowlerRightStumpAnimation>();
		Bail("BowlerLeftBail", "Left", -0.057f, 9.72f).AddComponent<BowlerLeftBailDropAnimation>();
		Bail("BowlerRightBail", "Right", 0.057f, 9.72f).AddComponent<BowlerRightBailDropAnimation>();

		// The wall, its score zones and the roof.
		Make("Wall", null, 0, 20, 59).AddComponent<BallWallImpactPositionIndicator>().BallWallImpactPrefab = wallImpact;
		int[] runs = { 1, 2, 4, 6 };
		for (int i = 0; i < runs.Length; i++) {
			// Zone heights rise by 7: Score1 at y 3, Score2 at 10, Score4 at 17 and Score6 at 24.
			// Each zone's effect appears at its own position.
			ScoreCollisionDetection zone = Make("Score" + runs[i], null, 0, 3 + 7 * i, 58.5f).AddComponent<ScoreCollisionDetection>();
			zone.run = runs[i];
			zone.BallWallImpactEffect = impactEffect;
			zone.BallWallImpactEffectPosition = zone.transform;
		}
		Make("Roof", null, 0, 40, 25).AddComponent<ScoreCollisionRoof>().RoofHit = roofHit;
		// The texts sit at z 59.13, just in front of the wall, and start at a score of 0 and 0.0
		// of 5 overs.
		keeper.ScoreText = Make("ScoreText", null, 0, 36, 59.13f);
		keeper.ScoreText.AddComponent<TextMesh>().text = "0";
		keeper.OversText = Make("OversText", null, 0, 38.9f, 59.13f);
		keeper.OversText.AddComponent<TextMesh>().text = "0.0/5";
		GameObject card = Make("ScoreCard", null, 0, 30, 59.1f);
		card.AddComponent<MeshRenderer>();
		card.AddComponent<ScoreCardOnOff>();
		// The music is a root object at volume 0.2; the pause menu gets it below as GamePlay.
		GameObject music = Sounding("GamePlay");
		music.GetComponent<AudioSource>().volume = 0.2f;

		// The buttons over the game.
		GameObject gameCanvas = Panel("GameCanvas", null, true);
		Button("PauseButton", gameCanvas, pause.Pause);
		Button("LookBackButton", gameCanvas).AddComponent<LookBackButton>();
		Button("StraightButton", gameCanvas).AddComponent<StraightButton>();
		LookAtBatFaceButton lookAtFace = Button("LookAtBatFaceButton", gameCanvas).AddComponent<LookAtBatFaceButton>();
		lookAtFace.batBallCollisionPositionIndicator = Make("BatBallIndicator", active: false);
		lookAtFace.BatFaceCollider = batFace;
		Button("BatFaceLeft", gameCanvas).AddComponent<BatfaceRotationPositive>().sign = -1;
		Button("BatFaceRight", gameCanvas).AddComponent<BatfaceRotationPositive>().sign = 1;
		BatFaceDirection direction = Button("BatFaceStraight", gameCanvas).AddComponent<BatFaceDirection>();
		direction.canvas = gameCanvas;
		// Straight is recorded here rather than through Button, because the component exists only
		// once Button has returned.
		Clicks[direction.gameObject] = direction.Straight;

		GameObject controlCanvas = Panel("ControlSelectCanvas", null, true);
		Button("Xbox", controlCanvas, control.Xbox);
		Button("KeyBoard", controlCanvas, control.KeyBoard);

		// The pause menu, its leaderboard and its controls list.
		GameObject pauseCanvas = Panel("PauseCanvas", null, false);
		GameObject[] entries = {
			Button("Resume", pauseCanvas, pause.Pause),
			Button("Restart", pauseCanvas, pause.Restart),
			Button("Quit", pauseCanvas, pause.Quit),
			Button("WebsiteButton", pauseCanvas, pause.DorteTo),
			Button("LikeButton", pauseCanvas, pause.FacebookLike),
			Button("SoundOnButton", pauseCanvas, pause.SoundOn),
			Button("SoundOffButton", pauseCanvas, pause.SoundOff),
			Button("ControlsButton", pauseCanvas, pause.OpenControlsList),
			Button("VisitDorteTo", pauseCanvas),
			Button("FacebookLike", pauseCanvas),
			Button("SoundOn", pauseCanvas),
			Button("SoundOff", pauseCanvas),
			Button("PauseMenuLeaderBoardButton", pauseCanvas),
		};
		// Index 8 is VisitDorteTo and 12 is PauseMenuLeaderBoardButton; an entry added before them
		// shifts these indices.
		entries[8].AddComponent<VisitDorteTo>();
		entries[9].AddComponent<FacebookLike>();
		entries[10].AddComponent<SoundOn>();
		entries[11].AddComponent<SoundOff>();
		pause.canvas = pauseCanvas.transform;
		pause.PauseMenuObjects = entries;
		pause.LeaderBoard = LeaderBoard("LeaderBoard", pauseCanvas);
		pause.LeaderBoardButton = Button("LeaderBoardButton", pauseCanvas, pause.ShowLeaderBoard);
		// goBackButton (BackButton) and GoBackButton (PauseMenuBackButton) are two objects. The
		// first is wired to goBacktoPauseMenu; the second has no click and gets a
		// PauseMenuBackButton component below.
		pause.goBackButton = Button("BackButton", pauseCanvas, pause.goBacktoPauseMenu, false);
		pause.GoBackButton = Button("PauseMenuBackButton", pauseCanvas, active: false);
		pause.ControlsList = Panel("ControlsList", pauseCanvas, false);
		pause.GoBackFromControlsListButton = Button("CloseControlsButton", pauseCanvas, pause.CloseControlsList, false);
		pause.GamePlay = music;
		// others is entries with index 12 swapped for LeaderBoardButton, so it must follow the
		// line that sets that button; both leaderboard components below share this one array.
		GameObject[] others = Array.ConvertAll(entries, e => e == entries[12] ? pause.LeaderBoardButton : e);
		PauseMenuLeaderBoardButton boardButton = entries[12].AddComponent<PauseMenuLeaderBoardButton>();
		boardButton.PauseMenuObjects = others;
		boardButton.goBackButton = pause.GoBackButton;
		boardButton.LeaderBoard = pause.LeaderBoard;
		PauseMenuBackButton backButton = pause.GoBackButton.AddComponent<PauseMenuBackButton>();
		backButton.PauseMenuObjects = others;
		backButton.LeaderBoardButton = entries[12];
		backButton.LeaderBoard = pause.LeaderBoard;

		// Bowled.
		GameObject outCanvas = Panel("OutCanvas", null, false);
		outCanvas.AddComponent<AudioSource>();
		outCanvas.AddComponent<PlayBatsmanStumpHitSoundThroughBowledCAnvas>();
		Make("Bowled", outCanvas).AddComponent<Text>().text = "BOWLED";
		Button("RestartOut", outCanvas, bowled.RestartOut);
		bowled.OutCanvas = outCanvas;
		// BowledEnd gets the MainCamera child, not the rig.
		bowled.Camera = camera;

		// The end of five overs and its submit form.
		GameObject endCanvas = Panel("FiveOverEndCanvas", null, false);
		GoFromEndCanvasToSubmitCanvas submit = Button("Submit", endCanvas).AddComponent<GoFromEndCanvasToSubmitCanvas>();
		submit.ISCORED = Make("ISCORED", endCanvas);
		submit.ISCORED.AddComponent<Text>().text = "I SCORED";
		submit.FinalScore = Make("FinalScore", endCanvas);
		submit.FinalScore.AddComponent<Text>();
		submit.FinalScore.AddComponent<EndScoreUpdate>();
		submit.Runs = Make("Runs", endCanvas);
		submit.Runs.AddComponent<Text>().text = "RUNS";
		submit.NameField = Make("Name", endCanvas);
		submit.Name = submit.NameField.AddComponent<InputField>();
		submit.EmailField = Make("Email", endCanvas);
		submit.Email = submit.EmailField.AddComponent<InputField>();
		submit.Warning = Make("Warning", endCanvas, active: false);
		submit.Warning.AddComponent<Text>().text = "Enter your name and email";
		// A second hidden leaderboard, for the end screen; when the panel is shown, its OnEnable
		// posts the handed score, if one is set.
		submit.LeaderBoard = LeaderBoard("EndLeaderBoard", endCanvas);
		Button("PlayAgain", endCanvas, fiveOvers.Restart);
		fiveOvers.canvas = endCanvas;

		// ControlSelect gets its canvases last, once all three exist.
		control.canvas = controlCanvas;
		control.pauseCanvas = pauseCanvas;
		control.FiveOverEndCanvas = endCanvas;
	}
}
