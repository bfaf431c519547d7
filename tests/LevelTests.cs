/*
 * Plays level scenes through the Play helper: each test opens one scene, optionally with
 * preference pairs such as "sound=1", drives it with Throw and with Run lines such as wait, move,
 * collide, point, down, up and key, and checks the result. The checks read the text that Show and
 * Run return, Play.Output, Pref values and scene objects found by name. Output lines tagged
 * sound:, scene:, ad:, force:, explosion: and animation: stand for what a player would see or
 * hear. Shooter's total_throw_ball and levelNo are static, so the tests read them directly, and
 * one test sets levelNo by hand.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
    [Fact]
    public void AThrowFliesAtTheTargetAndTheNextBallSlidesIn()
    {
        using (Play play = new Play("s1_level1", "sound=1"))
        {
            // Level 1 shows LevelnoTexture[0]; the next-level test below expects [1] for level 2,
            // so the index runs one below the level number.
            Assert.Contains("LevelnoTexture[0]", play.Show("levelno(Clone)"));
            Assert.NotNull(GameObject.Find("hand(Clone)"));
            string output = play.Throw("can1", 1);
            Assert.Contains("force: ball(Clone)", output);
            Assert.Contains("sound: shooter plays swapmediumslow", output);
            Assert.Contains("velocity (0, 40, 0)", play.Show("ball(Clone)"));
            // One throw puts balls_used on Cross_good_texture[1]; in the exploding-can test,
            // getting both balls back brings it back to [0].
            Assert.Contains("Cross_good_texture[1]", play.Show("balls_used"));
            play.Run("wait 0.2");
            // At 0.2 s, new_ball must be partway along its slide, with x between 0.1 and 2.9; the
            // check fails if the slide has already ended or has not begun.
            Assert.InRange(GameObject.Find("new_ball").transform.position.x, 0.1f, 2.9f);
            // These three throws make four of the level's five balls, so new_ball should now carry
            // the final-ball texture.
            play.Throw();
            play.Throw();
            play.Throw();
            Assert.Contains("final_ball_texture", play.Show("new_ball"));
        }
    }

    [Fact]
    public void ACanOffTheTableScoresAndANewBestIsSaved()
    {
        using (Play play = new Play("s1_level1", "sound=1"))
        {
            play.Throw();
            Assert.Contains("sound: can2 plays SoundCollisionWithball", play.Run("collide can2 ball(Clone)"));
            Assert.Contains("sound: ball(Clone) plays SoundTable", play.Run("collide ball(Clone) table"));
            // Moving can1 20 down takes it off the table, and the wait lets the score count it.
            // One can gives score 1 on number0, and since it is the first score it is also the
            // best, saved under BestScore1.
            play.Run("move can1 0 -20 0", "wait 1");
            Assert.Contains("Numbers_texture[1]", play.Show("number0"));
            Assert.Contains("Numbers_texture[1]", play.Show("best0"));
            Assert.Equal(1, play.Pref("BestScore1"));
            Assert.True(GameObject.Find("newrecord").transform.position.z > 94);
        }
    }

    [Fact]
    public void SpecialCansExplodeGiveTwoBallsBackAndRaiseDustThatGoes()
    {
        using (Play play = new Play("s1_level1"))
        {
            play.Throw();
            // The blast pushes both a plain can and the thrown ball. The exploding can is gone,
            // while explosion(Clone) stays until the 2.1 s wait at the end.
            string output = play.Run("collide explosion_can ball(Clone)");
            Assert.Contains("explosion: can1 pushed", output);
            Assert.Contains("explosion: ball(Clone) pushed", output);
            Assert.Null(GameObject.Find("explosion_can"));
            Assert.NotNull(GameObject.Find("explosion(Clone)"));
            play.Throw();
            // Two balls were thrown, so total_throw_ball reaches 0 only if extra_can gives both
            // back.
            play.Run("collide extra_can ball(Clone)");
            Assert.Equal(0, Shooter.total_throw_ball);
            Assert.Contains("Cross_good_texture[0]", play.Show("balls_used"));
            Assert.Contains("velocity (0, 100, 0)", play.Show("extraball(Clone)"));
            // The ball hitting the front wall raises dust; after 2.1 s, both the dust and the
            // explosion must be gone.
            play.Run("collide frontwall ball(Clone)");
            Assert.NotNull(GameObject.Find("dust(Clone)"));
            play.Run("wait 2.1");
            Assert.Null(GameObject.Find("dust(Clone)"));
            Assert.Null(GameObject.Find("explosion(Clone)"));
        }
    }

    [Fact]
    public void AllCansDownLoadsTheNextLevelWithItsNumber()
    {
        using (Play play = new Play("s1_level1", "sound=1"))
        {
            play.Throw();
            play.Run("move can1 0 -20 0", "move can2 0 -20 0", "move can3 0 -20 0");
            // All three cans are off the table; the 4 s wait covers the completed sound and the
            // load of s1_level2. After that load, levelno and multiplier show index 1 and the
            // throw count starts again from 0.
            string output = play.Run("wait 4");
            Assert.Contains("sound: shooter plays Level_completed", output);
            Assert.Contains("scene: s1_level2", output);
            play.Run("wait 0.1");
            Assert.Contains("LevelnoTexture[1]", play.Show("levelno(Clone)"));
            Assert.Contains("ScoreMultiplier_texture[1]", play.Show("multiplier"));
            Assert.Equal(0, Shooter.total_throw_ball);
        }
    }

    [Fact]
    public void AfterTheFifthBallTheGameIsOverAndTryAgainRestartsAtLevelOne()
    {
        using (Play play = new Play("s1_level2", "sound=1;Total Score1=40"))
        {
            // levelNo is static, so it is set to 2 by hand to match the scene opened here.
            Shooter.levelNo = 2;
            for (int i = 0; i < 5; i++)
            {
                play.Throw();
            }
            play.Run("move can2 0 -20 0");
            // Five throws use every ball, and only one can is down, so the 6 s wait must cover the
            // failed sound, the ad and the FailSlide animation.
            string output = play.Run("wait 6");
            Assert.Contains("sound: shooter plays Level_failed", output);
            Assert.Contains("ad: levelfailed shows a full-screen ad now", output);
            Assert.Contains("animation: levelfailed plays FailSlide", output);
            // Total Score1 started at 40, and one can adds 1, giving 41. panel_total0 shows the
            // ones digit 1, panel_total1 the tens digit 4, and panel_best0 the best of 1.
            Assert.Equal(41, play.Pref("Total Score1"));
            Assert.Contains("best_score_texture[1]", play.Show("panel_total0"));
            Assert.Contains("best_score_texture[4]", play.Show("panel_total1"));
            Assert.Contains("best_score_texture[1]", play.Show("panel_best0"));
            Assert.Contains("tryagain_selector[0]", play.Show("tryagain"));
            // After another 0.6 s, tryagain_selector moves from index 0 to 1.
            play.Run("wait 0.6");
            Assert.Contains("tryagain_selector[1]", play.Show("tryagain"));
            Assert.Contains("url: https://www.facebook.com/", play.Run("point FB", "down"));
            // Try again goes back to s1_level1 and resets levelNo from 2 to 1.
            Assert.Contains("scene: s1_level1", play.Run("point tryagain", "down"));
            Assert.Equal(1, Shooter.levelNo);
        }
    }

    [Fact]
    public void BackDialogComesInAndYesAddsTheScoreToTheScenesTotal()
    {
        using (Play play = new Play("s1_level1", "music=1;Total Score1=10"))
        {
            // With music=1, the back dialog plays music as soon as the scene loads.
            Assert.Contains("sound: backdialog plays music", play.Output);
            play.Throw();
            // Back brings the dialog in, with yes past x -9 after 1 s; no sends it out past -16,
            // and Escape brings it in again.
            play.Run("move can1 0 -20 0", "wait 0.5", "point back", "down", "wait 1");
            Assert.True(GameObject.Find("yes").transform.position.x > -9);
            play.Run("point no", "down", "up", "wait 1");
            Assert.True(GameObject.Find("no").transform.position.x < -16);
            play.Run("key Escape", "wait 1");
            Assert.True(GameObject.Find("no").transform.position.x > -9);
            Assert.Contains("scene: select scene", play.Run("point yes", "down", "up"));
            // Yes leaves for the select scene and adds this round's 1 to the saved 10, giving 11.
            Assert.Equal(11, play.Pref("Total Score1"));
        }
    }

    [Fact]
    public void NextSceneWindowHoldsPlayAndYesOpensTheNextScene()
    {
        using (Play play = new Play("s1_level1", "Total Score1=1999"))
        {
            play.Throw();
            play.Run("move can1 0 -20 0", "wait 0.5");
            play.Throw("can2");
            Assert.NotNull(GameObject.Find("nextscenewindow(Clone)"));
            // Two throws were counted before nextscenewindow opened; this third one is held back
            // by the window, so total_throw_ball stays at 2.
            play.Throw("can2");
            Assert.Equal(2, Shooter.total_throw_ball);
            Assert.Contains("scene: s2_level1", play.Run("point nextsceneplay", "down", "up", "wait 1"));
            // The saved 1999 plus the one can down gives 2000.
            Assert.Equal(2000, play.Pref("Total Score1"));
        }
    }
}
