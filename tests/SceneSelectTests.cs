/*
 * Checks the scene-selection screens and the older level one. The tests use arrow navigation,
 * unlock by saved total score, back navigation and replay, and the printed "scene:" lines report
 * which scene loads.
 */
using Xunit;

public class SceneSelectTests
{
    [Fact]
    public void ArrowsSlideAmongScenesAndATotalThatReachesItsNeedUnlocksTheNext()
    {
        // A scene-one total of 2500 meets its need of 2000, as the hint text shows, so scene two
        // unlocks.
        using (Play play = new Play("select scene", "Total Score1=2500"))
        {
            // Waiting two seconds lets the slide to the next scene finish before its hint and lock
            // are read.
            play.Run("point right", "down", "up", "wait 2");
            Assert.Contains("text \"Points:0/4000\"", play.Show("textHints"));
            Assert.Contains("shown", play.Show("lock"));
            Assert.DoesNotContain("scene:", play.Run("point scene", "down", "up", "wait 1"));
            play.Run("point left", "down", "up", "wait 2");
            Assert.Contains("text \"Points:2500/2000\"", play.Show("textHints"));
            play.Run("point right", "down", "up", "wait 2");
            Assert.Contains("hidden", play.Show("lock"));
            Assert.Contains("scene: s2_level1", play.Run("point scene", "down", "up"));
        }
    }

    [Fact]
    public void BackButtonAndBackKeyReturnToTheMenu()
    {
        using (Play play = new Play("select scene"))
        {
            Assert.Contains("scene: mainmenu 1", play.Run("touch back began"));
            Assert.Contains("scene: select scene", play.Run("touch play ended"));
            Assert.Contains("scene: mainmenu 1", play.Run("key Escape"));
        }
    }

    [Fact]
    public void OlderArrowsStepThePictureAndSelectOpensLevelOneWhileUnlocked()
    {
        // This older screen acts on button release, so each up over an arrow steps the picture.
        using (Play play = new Play("select_scene"))
        {
            play.Run("point rightarrow", "up", "up", "up");
            Assert.Contains("gui texture scenes[2]", play.Show("scene"));
            // Picture 2 is locked, so select loads nothing, while picture 0 loads level1.
            Assert.DoesNotContain("scene:", play.Run("point scene", "up"));
            play.Run("point leftarrow", "up", "up", "up");
            Assert.Contains("gui texture scenes[0]", play.Show("scene"));
            Assert.Contains("scene: level1", play.Run("point scene", "up"));
        }
    }

    [Fact]
    public void OlderReplayButtonRestartsLevelOne()
    {
        using (Play play = new Play("level1"))
        {
            play.Throw();
            // One dropped can scores 1, and replay reloads level1 with the score and throw count
            // back at 0.
            play.Run("move can1 0 -20 0", "wait 0.5");
            Assert.Equal(1, score.scores);
            Assert.Contains("scene: level1", play.Run("touch replaybutton began"));
            Assert.Equal(0, score.scores);
            Assert.Equal(0, Shooter.total_throw_ball);
        }
    }
}
