// The host's part that Unity's scene files play: builds each scene that the scripts load, in code, with objects
// named and tagged as the scripts find them and inspector fields set as they read them. Art is a blank
// placeholder named after its field and index; prefabs are objects outside the scene.
using System;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Application.LoadLevel(int) reads scenes by index from this order through PlayerLoop.scenes.
    /// </summary>
    public static readonly string[] BuildOrder = { "mainmenu 1", "mainmenu", "select_scene" };
    /// <summary>
    /// Counts the Buttons made in the current scene, giving each its own screen slot. Build sets it
    /// back to zero for each scene.
    /// </summary>
    static int buttons;

    /// <summary>
    /// Each call first makes the tagged camera, then the named scene's objects, and prints one
    /// "scene:" line. A name it doesn't know leaves only the camera.
    /// </summary>
    public static void Build(string name)
    {
        // Matches "sN_levelM" with N from 1 to 4 and M from 1 up without a leading zero.
        // "s2_level10" gives scene 2, level 10, while "s5_level1" and "s1_level0" fail.
        Match level = Regex.Match(name, "^s([1-4])_level([1-9][0-9]*)$");
        buttons = 0;
        // The "MainCamera" tag is how Camera.main finds this camera.
        Obj("Main Camera", 0, 20, -80).AddComponent<Camera>().gameObject.tag = "MainCamera";
        if (name == "mainmenu 1")
        {
            MainMenu();
        }
        else if (name == "mainmenu")
        {
            OlderMainMenu();
        }
        else if (name == "select scene")
        {
            SelectScene();
        }
        else if (name == "select_scene")
        {
            OlderSelectScene();
        }
        else if (name == "level1")
        {
            // Scene 1, level 1, built with the older replay button.
            Level(1, 1, true);
        }
        else if (level.Success)
        {
            Level(int.Parse(level.Groups[1].Value), int.Parse(level.Groups[2].Value), false);
        }
        else
        {
            // Printed in place of the "scene:" line, and the camera made above stays.
            Console.WriteLine("scene: " + name + " is not in the build");
            return;
        }
        Console.WriteLine("scene: " + name);
    }

    static void MainMenu()
    {
        // crdit writes these same coordinates back to gameobject_mainmenu when Escape closes the
        // credits.
        GameObject menu = Obj("mainmenu", 5.985736f, 24.55884f, 19.1217f);
        menu.AddComponent<AudioSource>();
        // Each button field gets its GUITexture, and each texture field gets two placeholders such
        // as "play_texture[0]" and "play_texture[1]".
        all_buttns_of_mainmenu all = menu.AddComponent<all_buttns_of_mainmenu>();
        all.play = Button("play");
        all.more = Button("more");
        all.credit = Button("credit");
        all.music = Button("music");
        all.sound = Button("sound");
        all.gift = Button("gift");
        all.back = Button("back");
        all.play_texture = Art("play_texture", 2);
        all.more_texture = Art("more_texture", 2);
        all.credit_texture = Art("credit_texture", 2);
        all.music_texture = Art("music_texture", 2);
        all.sound_texture = Art("sound_texture", 2);
        all.gift_texture = Art("gift_texture", 2);
        all.back_texture = Art("back_texture", 2);
        all.beep = Clip("beep");

        // The play button also carries its own script, which points back at the same GUITexture.
        play play = all.play.gameObject.AddComponent<play>();
        play.buttonName = "play";
        play.normalTexture = Art("normalTexture");
        play.rollOverTexture = Art("rollOverTexture");
        play.gui_texture = all.play;
        play.beep = Clip("beep");
        // more and credit share one script type. buttonName comes from the object's name, so it is
        // "more" or "credit".
        foreach (GUITexture button in new[] { all.more, all.credit })
        {
            moreandcreadit more = button.gameObject.AddComponent<moreandcreadit>();
            more.buttonName = button.gameObject.name;
            more.normalTexture = Art("normalTexture");
            more.rollOverTexture = Art("rollOverTexture");
            more.gui_texture = button;
            more.ButtonSound = Clip("ButtonSound");
        }

        // The light's 0.5 and credit_p's position match the values crdit restores on Escape, so
        // the scene opens with the credits closed.
        crdit credits = Obj("credits", 0, 0, 0).AddComponent<crdit>();
        credits.gameobject_mainmenu = menu;
        credits.Directional_light = Obj("light", 0, 50, 0);
        credits.Directional_light.AddComponent<Light>().intensity = 0.5f;
        credits.credit_p = Obj("credit_p", -0.229269f, -38.64478f, -16.00513f);
        Obj("giftAds", 0, 0, 0).AddComponent<RevMobAds>();

        // One stone prefab, outside the scene, is the projectile of both throw_stones and
        // stonethrow.
        Rigidbody stone = PlayerLoop.Prefab("stone").AddComponent<Rigidbody>();
        stone.gameObject.AddComponent<Renderer>();
        throw_stones stones = Obj("stones", 0, 0, 0).AddComponent<throw_stones>();
        stones.StartingPosition = new Transform[6];
        stones.EndingPosition = new Transform[6];
        // Start points run along x from -25 to 25 at z -30, and end points run the other way at z
        // 40. So i = 0 goes from (-25, 0, -30) to (25, 10, 40), and i = 5 mirrors it.
        for (int i = 0; i < 6; i++)
        {
            stones.StartingPosition[i] = Obj("start" + i, i * 10 - 25, 0, -30).transform;
            stones.EndingPosition[i] = Obj("end" + i, 25 - i * 10, 10, 40).transform;
        }
        // Both arrays have six entries, as many as the positions.
        stones.Power = new[] { 20, 25, 30, 35, 40, 45 };
        stones.speed = new[] { 20, 22, 24, 26, 28, 30 };
        stones.projectile = stone;
        stones.simple_ball_texture = Art("simple_ball_texture", 6);
        stonethrow thrower = Obj("thrower", 0, 5, -30).AddComponent<stonethrow>();
        thrower.projectile = stone;
    }

    static void OlderMainMenu()
    {
        // These five take screen slots x 0 to 400 in this order. Music and sound follow at 500 and
        // 600.
        foreach (string name in new[] { "play", "back", "more", "Credits", "gift" })
        {
            GUITexture button = Button(name);
            mainmenu_btns buttonScript = button.gameObject.AddComponent<mainmenu_btns>();
            buttonScript.buttonName = name;
            buttonScript.gui_texture = button;
        }
        // Find succeeds because the loop above has just made the play button.
        GameObject.Find("play").AddComponent<RevMobAds>();
        MusicButton music = Button("music").gameObject.AddComponent<MusicButton>();
        music.buttonName = "music";
        music.MusicOn = Art("MusicOn");
        music.MusicOff = Art("MusicOff");
        // Button already added the GUITexture, so GetComponent returns that one.
        music.gui_texture = music.GetComponent<GUITexture>();
        music.beep = Clip("beep");
        SoundButton sound = Button("sound").gameObject.AddComponent<SoundButton>();
        sound.buttonName = "sound";
        sound.SoundOn = Art("SoundOn");
        sound.SoundOff = Art("SoundOff");
        sound.gui_texture = sound.GetComponent<GUITexture>();
        sound.beep = Clip("beep");
    }

    static void SelectScene()
    {
        GameObject selector = Obj("selectscene", 0, 0, 0);
        selector.AddComponent<AudioSource>();
        selectscene select = selector.AddComponent<selectscene>();
        // Body tags each one (the picture is tagged "selectscene") and gives it a Collider for the
        // pointer and the Renderer that Animated hands back.
        select.left = Body("left", "left", -27.3f, -8.6f, -11.4f);
        select.right = Body("right", "right", 27.3f, -8.6f, -11.4f);
        select.left_renderer = Animated(select.left);
        select.right_renderer = Animated(select.right);
        select.scene_renderer = Animated(Body("scene", "selectscene", 0, 0, 0));
        // The lock sits at z 7, in front of the picture at the origin.
        select.lock_renderer = Animated(Body("lock", "Untagged", 0, 0, 7));
        // The field takes a Transform, so the lock's transform is reached through its Renderer.
        select.lock_gameobject = select.lock_renderer.transform;
        select.left_arrow_Texture = Art("left_arrow_Texture", 2);
        select.right_arrow_Texture = Art("right_arrow_Texture", 2);
        select.Scene_normal_Texture = Art("Scene_normal_Texture", 4);
        select.Scene_rollover_Texture = Art("Scene_rollover_Texture", 4);
        select.ButtonSound = Clip("ButtonSound");
        select.textHints = Obj("textHints", 0, 0, 0).AddComponent<GUIText>();
        // Four score thresholds, as many as the four Scene_normal_Texture placeholders.
        select.Score_get_for_next_scene = new[] { 2000, 4000, 5000, 6000 };
        // No Button came before back in this scene, so it takes slot x 0 to 100.
        select.back = Button("back");
    }

    static void OlderSelectScene()
    {
        // The scene button takes slot 0 and shows the first of three placeholders. The arrows get
        // slots 1 and 2.
        GUITexture scene = Button("scene");
        Texture2D[] scenes = Art("scenes", 3);
        scene.texture = scenes[0];
        select_scene_btn select = scene.gameObject.AddComponent<select_scene_btn>();
        select.gui_texture = scene;
        foreach (string name in new[] { "leftarrow", "rightarrow" })
        {
            GUITexture button = Button(name);
            leftandrightarrow arrow = button.gameObject.AddComponent<leftandrightarrow>();
            arrow.buttonName = name;
            arrow.normalTexture = Art("normalTexture");
            arrow.rollOverTexture = Art("rollOverTexture");
            arrow.gui_texture = button;
            // Both arrows hold the same texture array and the same scene button.
            arrow.scenes = scenes;
            arrow.select_scene_gui_texture = scene;
        }
    }

    // A level "sN_levelM"; the older "level1" has the older replay button in place of the back dialog.
    static void Level(int sceneNo, int levelNo, bool older)
    {
        // Replays and the back dialog both use the first level of the same scene, e.g. "s3_level1"
        // for scene 3.
        string firstLevel = "s" + sceneNo + "_level1";
        Body("table", "table", 0, 0, 0);
        Body("ground", "ground", 0, -20, 0);
        Body("grill", "grill", 0, 10, 40);
        Body("window", "window", 0, 30, 40);
        GameObject frontwall = Body("frontwall", "frontwall", 0, 10, 30);
        onCollison_enter_dust_ dust = frontwall.AddComponent<onCollison_enter_dust_>();
        dust.particals_system = Effect("dust");
        dust.ob_partical_position = frontwall.transform;

        // Three cans tagged "can" stand at x -4, 0 and 4, each with a Rigidbody, an AudioSource
        // and two clips for its TriggerZone.
        for (int i = 1; i <= 3; i++)
        {
            GameObject can = Body("can" + i, "can", i * 4 - 8, 5, 10);
            can.AddComponent<Rigidbody>();
            can.AddComponent<AudioSource>();
            TriggerZone zone = can.AddComponent<TriggerZone>();
            zone.SoundCollisionWithGround = Clip("SoundCollisionWithGround");
            zone.SoundCollisionWithball = Clip("SoundCollisionWithball");
        }
        // The explosion and extra cans continue the row at x 8 and 12. Their effects come from
        // Effect.
        GameObject explosionCan = Body("explosion_can", "Explosion_can", 8, 5, 10);
        explosionCan.AddComponent<Rigidbody>();
        onCollison_enter_explosion_ explosion = explosionCan.AddComponent<onCollison_enter_explosion_>();
        explosion.power = 500;
        explosion.radius = 20;
        explosion.upModifier = 3;
        explosion.particals_system = Effect("explosion");
        explosion.ob_partical_position = explosionCan.transform;
        GameObject extraCan = Body("extra_can", "extra", 12, 5, 10);
        extraCan.AddComponent<Rigidbody>();
        onCollison_enter_extra_chance_ extra = extraCan.AddComponent<onCollison_enter_extra_chance_>();
        extra.particals_system = Effect("stars");
        extra.ob_partical_position = extraCan.transform;
        // The extra ball is a prefab with a body, a Renderer and its own effect script.
        extra.ExtraEffect = PlayerLoop.Prefab("extraball").AddComponent<Rigidbody>();
        extra.ExtraEffect.gameObject.AddComponent<Renderer>();
        extra.ExtraEffect.gameObject.AddComponent<extraballeffect>();

        // shooter1 carries only the throw calculation. The Shooter itself is on "shooter" below,
        // at the same position.
        Obj("shooter1", 0, 20, -50).AddComponent<throw_ball_calculation>();
        GameObject newBall = Body("new_ball", "newball", 3, 20, -50);
        setballmovements movements = newBall.AddComponent<setballmovements>();
        // The ball's rest position sits half a unit below new_ball.
        movements.posCam1 = Obj("ball_position", 3, 19.5f, -50).transform;
        Body("ball_stand", "ball_stand", 0, 18, -50);

        GameObject shooterObject = Obj("shooter", 0, 20, -50);
        shooterObject.AddComponent<AudioSource>();
        Shooter shooter = shooterObject.AddComponent<Shooter>();
        // Adding one to the level gives the next name, so "s1_level3" leads to "s1_level4". Build
        // accepts any M from 1 up.
        shooter.levelToLoad = "s" + sceneNo + "_level" + (levelNo + 1);
        shooter.sceneNo = sceneNo;
        shooter.total_box = 3;
        shooter.projectile = Ball();
        shooter.final_ball_texture = Art("final_ball_texture");
        shooter.simple_ball_texture = Art("simple_ball_texture");
        // This is the Renderer that Body added to new_ball.
        shooter.ballModel = newBall.GetComponent<Renderer>();
        shooter.swapslow = Clip("swapslow");
        shooter.swapmediumslow = Clip("swapmediumslow");
        shooter.swapfast = Clip("swapfast");
        shooter.swapmediumfast = Clip("swapmediumfast");
        shooter.Level_completed = Clip("Level_completed");
        shooter.Level_failed = Clip("Level_failed");
        shooter.LevelnoTexture = Art("LevelnoTexture", 5);
        shooter.levelnoObject = PlayerLoop.Prefab("levelno");
        shooter.levelnoObject.AddComponent<Renderer>();
        shooter.handHelpObject = PlayerLoop.Prefab("hand");
        shooter.handHelpObject.AddComponent<Renderer>();
        shooter.nextscene_window_open = NextSceneWindow();

        score board = Obj("score_board", 0, 60, 50).AddComponent<score>();
        board.sceneNo = sceneNo;
        board.Cross_good_texture = Art("Cross_good_texture", 6);
        board.Cross_good_render = Body("balls_used", "Untagged", 40, 60, 50).GetComponent<Renderer>();
        board.Numbers_texture = Art("Numbers_texture", 10);
        // Four digit renderers for each set, number0 to number3 and best0 to best3, both at x 60,
        // 55, 50 and 45.
        board.Numbers_renderer = Renderers("number", 4);
        board.bestscore_renderer = Renderers("best", 4);
        board.ScoreMultiplier_texture = Art("ScoreMultiplier_texture", 9);
        board.ScoreMultiplier_renderer = Body("multiplier", "Untagged", 20, 60, 50).GetComponent<Renderer>();
        Body("replay", "replay", 45, 130, 97);
        Body("back", "back", -45, 130, 97);

        // The failure panel starts at x 162, away from the play area at the origin.
        GameObject failed = Obj("levelfailed", 162, 42, 10);
        failed.AddComponent<Animation>();
        failed.AddComponent<RevMobAds>();
        setscores panel = failed.AddComponent<setscores>();
        panel.sceneNo = sceneNo;
        panel.scene_name = firstLevel;
        panel.best_score_texture = Art("best_score_texture", 10);
        panel.best_score_renderer = Renderers("panel_best", 4);
        panel.totalscore_renderer = Renderers("panel_total", 4);
        panel.tryagain_selector = Art("tryagain_selector", 2);
        // Child places tryagain at (0, -10, 0) and FB at (10, -10, 0) under the panel.
        panel.tryAgain_texture = Child(failed, "tryagain", 0).GetComponent<Renderer>();
        Child(failed, "FB", 10);
        Obj("newrecord", 0, 60, 70);

        // The older level returns here, so it has no backdialog, backPress or rePlayAds objects.
        if (older)
        {
            GUITexture replay = Button("replaybutton");
            levelfailed replayButton = replay.gameObject.AddComponent<levelfailed>();
            // The older replay loads "level1" rather than the first level of a numbered scene.
            replayButton.levelToLoad = "level1";
            replayButton.normalTexture = Art("normalTexture");
            replayButton.rollOverTexture = Art("rollOverTexture");
            replayButton.replay = replay;
            return;
        }
        GameObject dialog = Obj("backdialog", 0, 30, -50);
        // The dialog's AudioSource starts with the music clip, so Play on it writes "plays music".
        dialog.AddComponent<AudioSource>().clip = Clip("music");
        onbackpress back = dialog.AddComponent<onbackpress>();
        back.yes_texture = Art("yes_texture", 2);
        back.no_texture = Art("no_texture", 2);
        // Yes and no are bodies tagged with their names, so the pointer can land on them. no sits
        // 5 units below yes.
        back.yes_renderer = Body("yes", "yes", -16, 30, -50).GetComponent<Renderer>();
        back.no_renderer = Body("no", "no", -16, 25, -50).GetComponent<Renderer>();
        back.scene_name = firstLevel;
        back.Soundbtn = Clip("Soundbtn");
        Obj("backPress", 0, 0, 0).AddComponent<RevMobAds>();
        Obj("rePlayAds", 0, 0, 0).AddComponent<RevMobAds>();
    }

    static Rigidbody Ball()
    {
        GameObject ball = PlayerLoop.Prefab("ball");
        // Tagged "launcher" and given a Collider, AudioSource, Rigidbody and Renderer besides its
        // scripts. Its Rigidbody is returned for Shooter.projectile.
        ball.tag = "launcher";
        Rigidbody body = ball.AddComponent<Rigidbody>();
        ball.AddComponent<Collider>();
        ball.AddComponent<AudioSource>();
        soundrelatedwithball sounds = ball.AddComponent<soundrelatedwithball>();
        sounds.SoundTable = Clip("SoundTable");
        sounds.SoundWall = Clip("SoundWall");
        sounds.Sound_Explosion = Clip("Sound_Explosion");
        sounds.Sound_bonus = Clip("Sound_bonus");
        sounds.Sound_grill = Clip("Sound_grill");
        sounds.Sound_window = Clip("Sound_window");
        relaunch_ball relaunch = ball.AddComponent<relaunch_ball>();
        relaunch.ballTexture = Art("ballTexture");
        relaunch.ballFinalTexture = Art("ballFinalTexture");
        // AddComponent returns the new Renderer, which also fills the relaunch script's field.
        relaunch.BallRenderer = ball.AddComponent<Renderer>();
        return body;
    }

    static GameObject NextSceneWindow()
    {
        // A prefab window whose two parts sit 5 units to its left and right.
        GameObject window = PlayerLoop.Prefab("nextscenewindow");
        nextsceneplayscenewindow next = window.AddComponent<nextsceneplayscenewindow>();
        next.yes_texture = Art("yes_texture", 2);
        next.no_texture = Art("no_texture", 2);
        // Part tags each prefab with its own name and gives it a Collider, so the pointer can hit
        // it.
        next.yes_renderer = Part(window, "nextsceneplay", -5);
        next.no_renderer = Part(window, "notnowplaynextscene", 5);
        return window;
    }

    static Renderer Part(GameObject window, string name, float x)
    {
        GameObject part = PlayerLoop.Prefab(name);
        part.tag = name;
        part.AddComponent<Collider>();
        part.transform.localPosition = new Vector3(x, 0, 0);
        part.transform.parent = window.transform;
        return part.AddComponent<Renderer>();
    }

    static GameObject Child(GameObject parent, string name, float x)
    {
        // Body places the child at the origin. The local offset (x, -10, 0) is set after
        // parenting.
        GameObject child = Body(name, name, 0, 0, 0);
        child.transform.parent = parent.transform;
        child.transform.localPosition = new Vector3(x, -10, 0);
        return child;
    }

    static Transform Effect(string name)
    {
        GameObject effect = PlayerLoop.Prefab(name);
        // Each effect prefab carries a TimedObjectDestructor with timeOut 2.
        effect.AddComponent<TimedObjectDestructor>().timeOut = 2;
        return effect.transform;
    }

    static GameObject Obj(string name, float x, float y, float z)
    {
        GameObject obj = new GameObject(name);
        obj.transform.position = new Vector3(x, y, z);
        return obj;
    }

    // A solid thing the pointer and the balls can hit.
    static GameObject Body(string name, string tag, float x, float y, float z)
    {
        // Scripts compare against the tag. The Renderer lets Show report texture and visibility.
        GameObject body = Obj(name, x, y, z);
        body.tag = tag;
        body.AddComponent<Collider>();
        body.AddComponent<Renderer>();
        return body;
    }

    static Renderer Animated(GameObject body)
    {
        // Returns the Renderer that Body added, so it needs an object made by Body.
        body.AddComponent<Animation>();
        return body.GetComponent<Renderer>();
    }

    // A GUITexture button with its own screen rectangle, in a row.
    static GUITexture Button(string name)
    {
        GameObject button = Obj(name, 0, 0, 0);
        button.AddComponent<Collider>();
        button.AddComponent<AudioSource>();
        GUITexture gui = button.AddComponent<GUITexture>();
        // Slots run left to right. The first Button of a scene covers x 0 to 100 and the third x
        // 200 to 300, all at y 0 and 100 tall.
        gui.pixelInset = new Rect(buttons++ * 100, 0, 100, 100);
        return gui;
    }

    static Renderer[] Renderers(string name, int count)
    {
        Renderer[] renderers = new Renderer[count];
        for (int i = 0; i < count; i++)
        {
            // x falls by 5 for each index: 60, 55, 50 and 45 for four renderers.
            renderers[i] = Body(name + i, "Untagged", 60 - i * 5, 54, 50).GetComponent<Renderer>();
        }
        return renderers;
    }

    static Texture2D Art(string name)
    {
        // A blank texture that carries only its name, which Show prints.
        return new Texture2D { name = name };
    }

    static Texture2D[] Art(string field, int count)
    {
        Texture2D[] art = new Texture2D[count];
        for (int i = 0; i < count; i++)
        {
            // Names are the field plus an index, e.g. Art("yes_texture", 2) gives "yes_texture[0]"
            // and "yes_texture[1]".
            art[i] = Art(field + "[" + i + "]");
        }
        return art;
    }

    static AudioClip Clip(string name)
    {
        // Only the name matters: AudioSource writes it when the clip is played.
        return new AudioClip { name = name };
    }
}
