using Xunit;

public class MenuTests
{
    [Fact]
    public void FirstRunTurnsMusicAndSoundOnAndATouchFlipsThem()
    {
        using (Play play = new Play("mainmenu 1"))
        {
            Assert.Equal(1, play.Pref("music"));
            Assert.Equal(1, play.Pref("sound"));
            play.Run("touch music began", "touch sound began");
            Assert.Contains("gui texture music_texture[1]", play.Show("music"));
            Assert.Contains("gui texture sound_texture[1]", play.Show("sound"));
            Assert.Equal(0, play.Pref("music"));
            Assert.Equal(0, play.Pref("sound"));
            Assert.Contains("sound: mainmenu plays beep", play.Run("touch sound began"));
            Assert.Equal(1, play.Pref("sound"));
        }
    }
}
