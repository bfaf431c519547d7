/*
 * Checks game rules in the level scenes. Each test starts a fresh Play, drives it with scripted
 * input lines such as point, down, wait, up, move, collide and key, and then checks printed
 * output, shown object state, saved prefs and the scripts' static fields. The Play constructor
 * restores those statics to their launch values, so a test that sets score.scores or
 * Shooter.scoreMultiples must do it after creating the Play.
 */
using UnityEngine;
using Xunit;

public class RuleTests
{
    /// <summary>
    /// Each row pairs a button-hold time with the expected upward ball speed and swipe sound; for
    /// example, holding 0.8 expects speed 30 with swapmediumfast.
    /// </summary>
    [Theory]
    [InlineData(0, 15, "swapfast")]
    [InlineData(0.6, 25, "swapfast")]
    [InlineData(0.8, 30, "swapmediumfast")]
    [InlineData(1.0, 40, "swapmediumslow")]
    [InlineData(1.3, 60, "swapmediumslow")]
    [InlineData(2, 80, "swapslow")]
    public void HoldTimeSetsTheBallsSpeedAndSwipeSound(float hold, int speed, string swipe)
    {
        // The prefs text sound=1 turns sound on, so the swipe shows up in the output.
        using (Play play = new Play("s1_level1", "sound=1"))
        {
            Assert.Contains("sound: shooter plays " + swipe, play.Throw("can1", hold));
            Assert.Contains("velocity (0, " + speed + ", 0)", play.Show("ball(Clone)"));
        }
    }

    [Theory]
    [InlineData(6, "7")]
    [InlineData(41, "42")]
    [InlineData(511, "512")]
    [InlineData(1233, "1234")]
    public void BoardAndBestScoreShowOneDigitARenderer(int before, string after)
    {
        using (Play play = new Play("s1_level1"))
        {
            score.scores = before;
            // Dropping can1 by 20 and waiting scores one point, so the board should read before +
            // 1.
            play.Run("move can1 0 -20 0", "wait 0.1");
            for (int i = 0; i < after.Length; i++)
            {
                // Renderer i shows the i-th digit from the right; for "42", number0 and best0 show
                // 2, and number1 and best1 show 4.
                string digit = "Numbers_texture[" + after[after.Length - 1 - i] + "]";
                Assert.Contains(digit, play.Show("number" + i));
                Assert.Contains(digit, play.Show("best" + i));
            }
            // The highest digit in use is shown, and the renderers above it, up to four, stay
            // hidden.
            Assert.Contains("shown", play.Show("number" + (after.Length - 1)));
            for (int i = after.Length; i < 4; i++)
            {
                Assert.Contains("hidden", play.Show("number" + i));
            }
        }
    }

    [Fact]
    public void TotalScoreStopsAt9999AndTheLastSceneOffersNoNextScene()
    {
        // The saved total starts at 9990, so the 20 points added below would take it to 10010
        // without the cap.
        using (Play play = new Play("s4_level1", "Total Score4=9990"))
        {
            for (int i = 0; i < 5; i++)
            {
                play.Throw();
            }
            // After five throws in this last scene, no next-scene window is ever created.
            Assert.Null(GameObject.Find("nextscenewindow(Clone)"));
            score.scores = 20;
            play.Run("wait 6");
            Assert.Equal(9999, play.Pref("Total Score4"));
            for (int i = 0; i < 4; i++)
            {
                Assert.Contains("best_score_texture[9]", play.Show("panel_total" + i));
            }
        }
    }

    /// <summary>
    /// With multiplier 3 and two throws, clearing the three cans expects 9 points and a multiplier
    /// of 1; with 9 and one throw, 27 points and a multiplier still at 9.
    /// </summary>
    [Theory]
    [InlineData(3, 2, 1)]
    [InlineData(9, 1, 9)]
    public void EachCanScoresTheMultiplierWhichGrowsOnlyWhenOneBallClearsTheTable(int before, int throws, int after)
    {
        using (Play play = new Play("s1_level1"))
        {
            Shooter.scoreMultiples = before;
            for (int i = 0; i < throws; i++)
            {
                play.Throw();
            }
            play.Run("move can1 0 -20 0", "move can2 0 -20 0", "move can3 0 -20 0", "wait 0.1");
            Assert.Equal(3 * before, score.scores);
            Assert.Equal(after, Shooter.scoreMultiples);
        }
    }

    [Fact]
    public void WithSoundOffThrowsAndHitsAreSilent()
    {
        using (Play play = new Play("s1_level1", "sound=0"))
        {
            play.Throw();
            // Both the hit and table-contact output and everything printed since start must have
            // no sound lines.
            Assert.DoesNotContain("sound:", play.Run("collide can2 ball(Clone)", "collide ball(Clone) table") + play.Output);
        }
    }

    [Fact]
    public void GameOverWaitsLongerWhenTheLastBallHitsAndTheBackKeyThenLeaves()
    {
        using (Play play = new Play("s1_level1"))
        {
            for (int i = 0; i < 5; i++)
            {
                play.Throw();
            }
            play.Run("collide frontwall ball(Clone)");
            // After a last-ball hit on the front wall, the fail slide is still absent at 6 seconds
            // but has appeared by 11.
            Assert.DoesNotContain("FailSlide", play.Run("wait 6"));
            Assert.Contains("FailSlide", play.Run("wait 5"));
            Assert.Contains("scene: select scene", play.Run("key Escape"));
        }
    }

    [Fact]
    public void NotNowHidesTheNextSceneWindowAndPlayGoesOn()
    {
        // A saved total of 2000 for scene one lets the next-scene window appear during play.
        using (Play play = new Play("s1_level1", "Total Score1=2000"))
        {
            play.Throw();
            play.Run("point notnowplaynextscene", "down", "up");
            // Not now moves the window aside to x 100 instead of removing it, and throwing still
            // counts.
            Assert.Equal(100, GameObject.Find("nextscenewindow(Clone)").transform.position.x);
            play.Throw();
            Assert.Equal(2, Shooter.total_throw_ball);
        }
    }
}
