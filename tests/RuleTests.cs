/*
 * Checks the rules that the jobs depend on: hit force falling off away from the sweet spot and
 * growing with swing speed, the overs rollover, scoring in the first zone only and the roof block,
 * an out on the last counted ball, the two-step sound off, and the pause menu's two leaderboard
 * routes. Each test starts from a new Play.
 */
using UnityEngine;
using Xunit;

// The rules and branches that the jobs rest on.
public class RuleTests {
	[Fact]
	public void HitForceIsGreatestAtTheSweetSpotAndTheSoundStopsAtOne() {
		Play play = new Play("click KeyBoard", "wait 3.1", "hit BatFace 0 0.14533 0");
		float sweetSpot = BatBallCollision.BatBallForceStore;
		play.Run("wait 10", "hit BatFace 0 0.01 0");
		// Each hit comes on a new delivery, 10 s after the last. A hit at y 0.01 instead of
		// 0.14533 keeps 0.0633 of the sweet-spot force, and one at x 0.05 keeps 0.351.
		Assert.Equal(0.0633f, BatBallCollision.BatBallForceStore / sweetSpot, 3);
		play.Run("wait 10", "hit BatFace 0.05 0.14533 0");
		Assert.Equal(0.351f, BatBallCollision.BatBallForceStore / sweetSpot, 3);
		play.Run("wait 9.8");
		// Five back-and-forth swings, each input held for one step, then a hit at half the
		// sweet-spot height. The force passes 21 times that of the sweet-spot hit with the bat at
		// rest, while the sound volume stops at 1.
		for (int i = 0; i < 5; i++) play.Run("axis Swing -1", "wait 0.02", "axis Swing 0.5", "wait 0.02");
		string printed = play.Run("wait 0.02", "hit BatFace 0 0.072665 0");
		Assert.True(BatBallCollision.BatBallForceStore > 21 * sweetSpot);
		Assert.Contains("sound: BatFace volume 1\n", printed);
	}

	[Fact]
	public void OversRollOverAfterTheSixthBall() {
		Play play = new Play("click KeyBoard", "wait 50.1");
		// Five deliveries by 50.1 s read 0.5; the sixth, by 60.1 s, rolls the count over to 1.0.
		Assert.Equal("0.5/5", Play.Object("OversText").GetComponent<TextMesh>().text);
		play.Run("wait 10");
		Assert.Equal("1.0/5", Play.Object("OversText").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void OnlyTheFirstZoneScoresARoofHitBlocksAndTheNextDeliveryScores() {
		Play play = new Play("click KeyBoard", "wait 3.1", "enter Score4", "enter Score6");
		Assert.Equal(4, ScoreKeeper.Score);
		// After a roof hit, the six zone adds nothing on that delivery; the next delivery's one
		// zone brings the score to 5.
		play.Run("wait 10", "hit Roof", "enter Score6");
		Assert.Equal(4, ScoreKeeper.Score);
		Assert.NotNull(Play.Object("RoofHit(Clone)"));
		play.Run("wait 10", "enter Score1");
		Assert.Equal(5, ScoreKeeper.Score);
	}

	[Fact]
	public void BowledOnTheThirtiethBallStillCounts() {
		// At 300 s the 30th count is already in, yet a stump hit still shows the out, and 10 s
		// later no five-over end is shown.
		Play play = new Play("click KeyBoard", "wait 300", "hit LeftStump", "wait 0.02");
		Assert.Equal(30, Bowling.BallCounterFiveOvers);
		Assert.True(Play.Up("OutCanvas"));
		play.Run("wait 10");
		Assert.False(Play.Up("FiveOverEndCanvas"));
	}

	[Fact]
	public void SoundOffMutesTheMusicThenEverythingAndSoundOnRestores() {
		// The first SoundOff click mutes only the music and the second mutes the listener. SoundOn
		// restores the music to 0.2 and the listener to 1; pressing SoundOff and SoundOn does the
		// same for the listener alone.
		Play play = new Play("click KeyBoard", "click PauseButton", "click SoundOffButton");
		AudioSource music = Play.Object("GamePlay").GetComponent<AudioSource>();
		Assert.Equal(0, music.volume);
		Assert.Equal(1, AudioListener.volume);
		play.Run("click SoundOffButton");
		Assert.Equal(0, AudioListener.volume);
		play.Run("click SoundOnButton");
		Assert.Equal(0.2f, music.volume);
		Assert.Equal(1, AudioListener.volume);
		play.Run("press SoundOff");
		Assert.Equal(0, AudioListener.volume);
		play.Run("press SoundOn");
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void LeaderBoardAndBackRestoreThePauseMenuBothWays() {
		Play play = new Play("click KeyBoard", "key Escape", "click LeaderBoardButton");
		Assert.True(Play.Up("LeaderBoard") && Play.Up("BackButton"));
		Assert.False(Play.Up("Resume"));
		// Back hides the leaderboard and both back buttons and brings back the pause menu; the
		// pause menu's own leaderboard button then leads through its own back button to the same
		// menu.
		play.Run("click BackButton");
		Assert.False(Play.Up("LeaderBoard") || Play.Up("BackButton") || Play.Up("PauseMenuBackButton"));
		Assert.True(Play.Up("LeaderBoardButton") && Play.Up("Resume"));
		play.Run("click PauseMenuLeaderBoardButton");
		Assert.True(Play.Up("LeaderBoard") && Play.Up("PauseMenuBackButton"));
		play.Run("click PauseMenuBackButton");
		Assert.False(Play.Up("LeaderBoard") || Play.Up("PauseMenuBackButton"));
		Assert.True(Play.Up("PauseMenuLeaderBoardButton") && Play.Up("Resume"));
	}
}
