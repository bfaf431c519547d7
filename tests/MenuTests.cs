/*
 * Drives the two main menus through the Play helper: the newer "mainmenu 1" answers touch lines,
 * and the older "mainmenu" answers both clicks (point, then down or up) and touches. The line "key
 * Escape" stands for the back key. Each test reads what happened from Pref values, from Show on
 * named objects, and from output lines tagged sound:, scene:, url:, ad: and force:, or the bare
 * quit. Each scene gets its own Play, and one opened with no preference pairs behaves as a first
 * run.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void FirstRunTurnsMusicAndSoundOnAndATouchFlipsThem()
    {
        using (Play play = new Play("mainmenu 1"))
        {
            // No preference pairs were given, so this is a first run, and it sets both music and
            // sound to 1.
            Assert.Equal(1, play.Pref("music"));
            Assert.Equal(1, play.Pref("sound"));
            play.Run("touch music began", "touch sound began");
            Assert.Contains("gui texture music_texture[1]", play.Show("music"));
            Assert.Contains("gui texture sound_texture[1]", play.Show("sound"));
            Assert.Equal(0, play.Pref("music"));
            Assert.Equal(0, play.Pref("sound"));
            // Flipping sound from 0 back to 1 plays a beep and saves 1.
            Assert.Contains("sound: mainmenu plays beep", play.Run("touch sound began"));
            Assert.Equal(1, play.Pref("sound"));
        }
    }

    [Fact]
    public void OlderMenuSwitchesFlipMusicAndSoundByClickAndTouch()
    {
        using (Play play = new Play("mainmenu"))
        {
            // A click on music and a touch ending on sound both switch to their Off textures and
            // save 0.
            play.Run("point music", "down", "up", "touch sound ended");
            Assert.Contains("gui texture MusicOff", play.Show("music"));
            Assert.Contains("gui texture SoundOff", play.Show("sound"));
            Assert.Equal(0, play.Pref("music"));
            Assert.Equal(0, play.Pref("sound"));
        }
    }

    [Fact]
    public void PlayBlinksAndOpensSceneSelectAndTheBackKeyQuits()
    {
        using (Play play = new Play("mainmenu 1"))
        {
            // play starts on its rollover texture and is back on normal after 2.5 s, which is its
            // blink.
            Assert.Contains("rollOverTexture", play.Show("play"));
            play.Run("wait 2.5");
            Assert.Contains("normalTexture", play.Show("play"));
            // On the main menu, Escape quits, and touch play ended opens "select scene".
            Assert.Contains("quit", play.Run("key Escape"));
            Assert.Contains("scene: select scene", play.Run("touch play ended"));
        }
        using (Play play = new Play("mainmenu"))
        {
            // In the older menu, back reloads mainmenu, and play opens "select_scene", spelled
            // with an underscore, unlike the newer menu's target.
            Assert.Contains("scene: mainmenu", play.Run("point back", "up"));
            Assert.Contains("quit", play.Run("key Escape"));
            Assert.Contains("scene: select_scene", play.Run("point play", "up"));
        }
    }

    [Fact]
    public void MoreGamesAndStoreLinksOpenTheirUrls()
    {
        using (Play play = new Play("mainmenu 1"))
        {
            // The newer menu's more button opens a store url; in the older menu, more, Credits and
            // gift open three other urls.
            Assert.Contains("url: https://play.google.com/store/apps/developer?id=studio.example", play.Run("touch more ended"));
        }
        using (Play play = new Play("mainmenu"))
        {
            string output = play.Run("point more", "up", "point Credits", "up", "point gift", "up");
            Assert.Contains("url: market://search?q=pub:Sample+Studio", output);
            Assert.Contains("url: market://details?id=com.example.tin.knockdown.smashandhit", output);
            Assert.Contains("url: http://ad.leadboltads.net/show_app_wall?section_id=YOUR_SECTION_ID", output);
        }
    }

    [Fact]
    public void GiftBackReplayAndTheOlderPlayButtonShowAnAd()
    {
        using (Play play = new Play("mainmenu 1"))
        {
            // Gift in the newer menu, play in the older one, and back and replay in a level each
            // show a full-screen ad, written under the name of the object that holds the ad
            // script.
            Assert.Contains("ad: giftAds shows a full-screen ad now", play.Run("touch gift ended"));
        }
        using (Play play = new Play("mainmenu"))
        {
            Assert.Contains("ad: play shows a full-screen ad now", play.Run("point play", "up"));
        }
        using (Play play = new Play("s1_level1"))
        {
            Assert.Contains("ad: backPress shows a full-screen ad now", play.Run("point back", "down"));
            // levelNo is set to 3 so the test can see replay reset it to 1 as it reloads
            // s1_level1.
            Shooter.levelNo = 3;
            string output = play.Run("point replay", "down");
            Assert.Contains("ad: rePlayAds shows a full-screen ad now", output);
            Assert.Contains("scene: s1_level1", output);
            Assert.Equal(1, Shooter.levelNo);
        }
    }

    [Fact]
    public void CreditsRollAndTheBackKeyClosesThemAndTheMenuAnswersAgain()
    {
        using (Play play = new Play("mainmenu 1"))
        {
            // Opening the credits drops light to intensity 0, and the credits then roll upward,
            // more than 4 units in 1 s.
            play.Run("touch credit ended");
            Assert.Contains("intensity 0", play.Show("light"));
            Assert.Contains("(10, 10, 10)", play.Show("mainmenu"));
            float y = GameObject.Find("credit_p").transform.position.y;
            play.Run("wait 1");
            Assert.True(GameObject.Find("credit_p").transform.position.y > y + 4);
            // While the credits are up, Escape closes them instead of quitting: credit_p goes back
            // to a fixed place and the light returns to 0.5.
            Assert.DoesNotContain("quit", play.Run("key Escape"));
            Assert.Contains("(-0.23, -38.64, -16.01)", play.Show("credit_p"));
            Assert.Contains("intensity 0.5", play.Show("light"));
            // After 3 s the menu answers touches again, so music flips from 1 to 0, and Escape
            // quits once more.
            play.Run("wait 3", "touch music began");
            Assert.Equal(0, play.Pref("music"));
            Assert.Contains("quit", play.Run("key Escape"));
        }
    }

    [Fact]
    public void MenuThrowsAStoneAtEachLoadAndReloadsUnlessTheCreditsAreUp()
    {
        using (Play play = new Play("mainmenu 1"))
        {
            // A stone is thrown on load; after 30 s the menu reloads itself, and the text after
            // the reload line must hold a second throw.
            Assert.Contains("force: stone(Clone)", play.Output);
            string output = play.Run("wait 30");
            Assert.Contains("scene: mainmenu 1", output);
            Assert.Contains("force: stone(Clone)", output.Substring(output.IndexOf("scene: mainmenu 1")));
            // With the credits up, 30 s pass with no scene load.
            play.Run("touch credit ended");
            Assert.DoesNotContain("scene:", play.Run("wait 30"));
        }
    }
}
