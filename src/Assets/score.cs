/*
 * Shows an end-of-round score panel by turning integers into rows of digit images instead of text.
 * On Start it places two buttons, sets an image from a throw count, then calls showscore,
 * best_scoreshow and the multiplier setup in that order. Both score paths split a value of 0 to
 * 9999 into ones, tens, hundreds and thousands. Each digit selects a texture from Numbers_texture,
 * and per-scene branches place, scale and show or hide the digit renderers. The current score
 * comes from the static scores field; the best score is read from PlayerPrefs under a key built
 * from sceneNo.
 */
using System;
using UnityEngine;

[Serializable]
public class score : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every instance and outlives scene loads; showscore reads it at
    /// Start time, so it must already hold the round's value before this component starts.
    /// </summary>
    public static int scores;

    /// <summary>
    /// Selects the layout variant (1 to 4) for both the score and the best score, and is also
    /// appended to the PlayerPrefs key; with any other value neither dispatcher calls a per-scene
    /// method.
    /// </summary>
    public int sceneNo = 1;

    public static int total_can_falldown;

    /// <summary>
    /// Indexed directly by Shooter.total_throw_ball in throw_stone, so it needs an entry for every
    /// value that counter can hold when Start runs.
    /// </summary>
    public Texture2D[] Cross_good_texture;

    public Renderer Cross_good_render;

    /// <summary>
    /// Digit images looked up by digit value, so element 0 must be the image for 0 and element 9
    /// the image for 9; both the score and best-score rows share this one set.
    /// </summary>
    public Texture2D[] Numbers_texture;

    /// <summary>
    /// Score digit slots ordered from the ones digit at index 0 to the thousands digit at index 3;
    /// at least four elements are required because every branch touches index 3.
    /// </summary>
    public Renderer[] Numbers_renderer;

    /// <summary>
    /// Best-score digit slots with the same ones-to-thousands ordering and the same four-element
    /// requirement as Numbers_renderer.
    /// </summary>
    public Renderer[] bestscore_renderer;

    /// <summary>
    /// Indexed by Shooter.scoreMultiples minus one, so element 0 belongs to a multiplier value of
    /// 1.
    /// </summary>
    public Texture2D[] ScoreMultiplier_texture;

    public Renderer ScoreMultiplier_renderer;

    /// <summary>
    /// Holds the value last read from PlayerPrefs by whichever best_scoreshow_sceneN ran.
    /// </summary>
    int best_score;

    /// <summary>
    /// Scratch remainder shared by all the digit-splitting code; it holds nothing meaningful
    /// between calls.
    /// </summary>
    int ans;

    /// <summary>
    /// a, b, c and d receive the ones, tens, hundreds and thousands digits in turn and are
    /// overwritten by every display method.
    /// </summary>
    int a;

    int b;

    int c;

    int d;

    /// <summary>
    /// Unity calls this once before the first frame; everything the panel shows is computed here,
    /// so values changed later are not reflected unless these methods are called again.
    /// </summary>
    public virtual void Start()
    {
        // Each GameObject.Find searches the scene by name, so objects named "replay" and "back"
        // must exist when Start runs; they are placed symmetrically at x = 45 and x = -45 at the
        // same height.
        GameObject.Find("replay").transform.localPosition = new Vector3(45, 130, 97.06764f);
        GameObject.Find("replay").transform.localScale = new Vector3(25, 25, 0.1246875f);
        GameObject.Find("back").transform.localPosition = new Vector3(-45, 130, 97.06764f);
        GameObject.Find("back").transform.localScale = new Vector3(25, 25, 0.1246875f);
        // The order matters only for the shared scratch fields: each call recomputes them from
        // scratch, so no value carries between showscore and best_scoreshow.
        throw_stone();
        showscore();
        best_scoreshow();
        // Subtracting one maps a multiplier of 1 to element 0; for example a value of 3 selects
        // ScoreMultiplier_texture[2].
        ScoreMultiplier_renderer.material.mainTexture = ScoreMultiplier_texture[Shooter.scoreMultiples - 1];
        // The 50-unit shift is added to the renderer's current x rather than written as an
        // absolute value, so each Start call moves it a further 50 units to the right.
        ScoreMultiplier_renderer.transform.localPosition = new Vector3(ScoreMultiplier_renderer.transform.localPosition.x + 50, ScoreMultiplier_renderer.transform.localPosition.y, ScoreMultiplier_renderer.transform.localPosition.z);
    }

    /// <summary>
    /// Swaps the texture on a single renderer according to Shooter.total_throw_ball; no bounds
    /// check is made, so the counter must stay within Cross_good_texture.
    /// </summary>
    public virtual void throw_stone()
    {
        Cross_good_render.material.mainTexture = Cross_good_texture[Shooter.total_throw_ball];
    }

    /// <summary>
    /// Chooses the score layout for the current scene; it reads only the static scores field and
    /// writes textures, positions, scales and visibility on Numbers_renderer.
    /// </summary>
    public virtual void showscore()
    {
        showscore_scene2();
        // Only sceneNo values 1 to 4 reach a per-scene method; other values leave the renderers as
        // earlier calls set them.
        if (sceneNo == 1) showscore_scene1(); else if (sceneNo == 2) showscore_scene2(); else if (sceneNo == 3) showscore_scene3(); else if (sceneNo == 4) showscore_scene4();
    }

    /// <summary>
    /// Same four-way dispatch as showscore, but for the stored best score and the
    /// bestscore_renderer slots.
    /// </summary>
    public virtual void best_scoreshow()
    {
        if (sceneNo == 1) best_scoreshow_scene1(); else if (sceneNo == 2) best_scoreshow_scene2(); else if (sceneNo == 3) best_scoreshow_scene3(); else if (sceneNo == 4) best_scoreshow_scene4();
    }

    /// <summary>
    /// The score is split into digits and the ones digit is always drawn at x = 65, with higher
    /// digits stepping left; slots for digits the number lacks are disabled so leftovers from the
    /// scene do not appear.
    /// </summary>
    public virtual void showscore_scene1()
    {
        // A single digit indexes Numbers_texture with scores directly, which assumes a value of 0
        // to 9; scores of 10000 or more match none of the four branches and leave the renderers
        // untouched.
        if (scores <= 9)
        {
            Numbers_renderer[0].material.mainTexture = Numbers_texture[scores];
            Numbers_renderer[0].transform.localPosition = new Vector3(65, 54, 50.32404f);
            Numbers_renderer[0].transform.localScale = new Vector3(5, 5, 0.005f);
            Numbers_renderer[1].GetComponent<Renderer>().enabled = false;
            Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (scores >= 10 && scores <= 99)
        {
            // Integer division strips the ones digit: for 47, ans = 4, a = 47 - 40 = 7 and b = 4,
            // so slot 0 shows 7 and slot 1 shows 4.
            ans = scores / 10;
            a = scores - ans * 10;
            b = ans;
            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[0].transform.localPosition = new Vector3(65, 54, 50.32404f);
            Numbers_renderer[1].transform.localPosition = new Vector3(60, 54, 50.32404f);
            Numbers_renderer[0].transform.localScale = new Vector3(5, 5, 0.005f);
            Numbers_renderer[1].transform.localScale = new Vector3(5, 5, 0.005f);
            Numbers_renderer[1].GetComponent<Renderer>().enabled = true;
            Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (scores >= 100 && scores <= 999)
        {
            // Peels off digits from the highest place down: for 472, c = 4 and ans becomes 72,
            // then b = 7 and ans becomes 2, then a = 2.
            ans = scores;
            c = ans / 100;
            ans -= c * 100;
            b = ans / 10;
            ans -= b * 10;
            a = ans;
            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[2].material.mainTexture = Numbers_texture[c];
            Numbers_renderer[0].transform.localScale = new Vector3(5, 5, 0.005f);
            Numbers_renderer[1].transform.localScale = new Vector3(5, 5, 0.005f);
            Numbers_renderer[2].transform.localScale = new Vector3(5, 5, 0.005f);
            Numbers_renderer[0].transform.localPosition = new Vector3(65, 54, 50.32404f);
            Numbers_renderer[1].transform.localPosition = new Vector3(60, 54, 50.32404f);
            // Each higher place sits about five units further left than the one before, so the
            // number reads left to right with the ones digit at the right end.
            Numbers_renderer[2].transform.localPosition = new Vector3(55.3f, 54, 50.32404f);
            Numbers_renderer[2].GetComponent<Renderer>().enabled = true;
            // Only the thousands slot is hidden here, since a three-digit number fills slots 0 to
            // 2.
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (scores >= 1000 && scores <= 9999)
        {
            // For 3058: d = 3, ans = 58, c = 0, ans = 58, b = 5, ans = 8, a = 8; a zero in a
            // middle place still indexes Numbers_texture[0] and is drawn.
            ans = scores;
            d = ans / 1000;
            ans -= d * 1000;
            c = ans / 100;
            ans -= c * 100;
            b = ans / 10;
            ans -= b * 10;
            a = ans;
            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[2].material.mainTexture = Numbers_texture[c];
            Numbers_renderer[3].material.mainTexture = Numbers_texture[d];
            Numbers_renderer[0].transform.localScale = new Vector3(5, 5, 0.005f);
            Numbers_renderer[1].transform.localScale = new Vector3(5, 5, 0.005f);
            Numbers_renderer[2].transform.localScale = new Vector3(5, 5, 0.005f);
            Numbers_renderer[3].transform.localScale = new Vector3(5, 5, 0.005f);
            // With four digits the whole row moves right a little, so the ones digit starts at
            // 66.2 instead of 65 and the spacing tightens to about four units.
            Numbers_renderer[0].transform.localPosition = new Vector3(66.2f, 54, 50.32404f);
            Numbers_renderer[1].transform.localPosition = new Vector3(62.4f, 54, 50.32404f);
            Numbers_renderer[2].transform.localPosition = new Vector3(58.3f, 54, 50.32404f);
            Numbers_renderer[3].transform.localPosition = new Vector3(54.4f, 54, 50.32404f);
            // Re-enables the thousands slot, which the shorter-number branches disable.
            Numbers_renderer[3].GetComponent<Renderer>().enabled = true;
        }
    }

    /// <summary>
    /// Same digit logic as showscore_scene1 but with this scene's row at y = 57 and its own
    /// four-digit x offsets.
    /// </summary>
    public virtual void showscore_scene2()
    {
        // The single-digit case keeps the ones digit at x = 65 and hides the three higher slots.
        if (scores <= 9)
        {
            Numbers_renderer[0].material.mainTexture = Numbers_texture[scores];
            Numbers_renderer[0].transform.localPosition = new Vector3(65, 57, 50.32404f);
            Numbers_renderer[0].transform.localScale = new Vector3(5, 5, 0.005f);
            Numbers_renderer[1].GetComponent<Renderer>().enabled = false;
            Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (scores >= 10 && scores <= 99)
        {
            // Two-digit split, for example 90 gives ans = 9, a = 0 and b = 9.
            ans = scores / 10;
            a = scores - ans * 10;
            b = ans;
            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[0].transform.localScale = new Vector3(5, 5, 0.005f);
            Numbers_renderer[1].transform.localScale = new Vector3(5, 5, 0.005f);
            Numbers_renderer[0].transform.localPosition = new Vector3(65, 57, 50.32404f);
            Numbers_renderer[1].transform.localPosition = new Vector3(60, 57, 50.32404f);
            Numbers_renderer[1].GetComponent<Renderer>().enabled = true;
            Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (scores >= 100 && scores <= 999)
        {
            // Three-digit split in descending place order; for 105, c = 1, b = 0 and a = 5.
            ans = scores;
            c = ans / 100;
            ans -= c * 100;
            b = ans / 10;
            ans -= b * 10;
            a = ans;
            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[2].material.mainTexture = Numbers_texture[c];
            Numbers_renderer[0].transform.localScale = new Vector3(5, 5, 0.005f);
            Numbers_renderer[1].transform.localScale = new Vector3(5, 5, 0.005f);
            Numbers_renderer[2].transform.localScale = new Vector3(5, 5, 0.005f);
            Numbers_renderer[0].transform.localPosition = new Vector3(65, 57, 50.32404f);
            Numbers_renderer[1].transform.localPosition = new Vector3(60, 57, 50.32404f);
            Numbers_renderer[2].transform.localPosition = new Vector3(55, 57, 50.32404f);
            Numbers_renderer[2].GetComponent<Renderer>().enabled = true;
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (scores >= 1000 && scores <= 9999)
        {
            // Four-digit split identical to the other scenes; only the positions below differ.
            ans = scores;
            d = ans / 1000;
            ans -= d * 1000;
            c = ans / 100;
            ans -= c * 100;
            b = ans / 10;
            ans -= b * 10;
            a = ans;
            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[2].material.mainTexture = Numbers_texture[c];
            Numbers_renderer[3].material.mainTexture = Numbers_texture[d];
            Numbers_renderer[0].transform.localScale = new Vector3(5, 5, 0.005f);
            Numbers_renderer[1].transform.localScale = new Vector3(5, 5, 0.005f);
            Numbers_renderer[2].transform.localScale = new Vector3(5, 5, 0.005f);
            Numbers_renderer[3].transform.localScale = new Vector3(5, 5, 0.005f);
            // For four digits the ones, tens and hundreds slots shift to 66.5, 61.8 and 57.3; the
            // thousands slot gets a texture and is enabled.
            Numbers_renderer[0].transform.localPosition = new Vector3(66.5f, 57, 50.32404f);
            Numbers_renderer[1].transform.localPosition = new Vector3(61.8f, 57, 50.32404f);
            Numbers_renderer[2].transform.localPosition = new Vector3(57.3f, 57, 50.32404f);
            Numbers_renderer[3].GetComponent<Renderer>().enabled = true;
        }
    }

    /// <summary>
    /// Same digit split and y = 57 row as scene 2; the branches here assign only textures,
    /// positions and visibility and leave the renderers' scale as it was.
    /// </summary>
    public virtual void showscore_scene3()
    {
        // One digit: slot 0 at x = 65, slots 1 to 3 hidden.
        if (scores <= 9)
        {
            Numbers_renderer[0].material.mainTexture = Numbers_texture[scores];
            Numbers_renderer[0].transform.localPosition = new Vector3(65, 57, 50.32404f);
            Numbers_renderer[0].transform.localScale = new Vector3(5, 5, 0.005f);
            Numbers_renderer[1].GetComponent<Renderer>().enabled = false;
            Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (scores >= 10 && scores <= 99)
        {
            // For 62, ans = 6, a = 2 and b = 6.
            ans = scores / 10;
            a = scores - ans * 10;
            b = ans;
            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[0].transform.localPosition = new Vector3(65, 57, 50.32404f);
            Numbers_renderer[1].transform.localPosition = new Vector3(60, 57, 50.32404f);
            Numbers_renderer[1].GetComponent<Renderer>().enabled = true;
            Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (scores >= 100 && scores <= 999)
        {
            // Three digits placed at x = 65, 60 and 55 from ones to hundreds.
            ans = scores;
            c = ans / 100;
            ans -= c * 100;
            b = ans / 10;
            ans -= b * 10;
            a = ans;
            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[2].material.mainTexture = Numbers_texture[c];
            Numbers_renderer[0].transform.localPosition = new Vector3(65, 57, 50.32404f);
            Numbers_renderer[1].transform.localPosition = new Vector3(60, 57, 50.32404f);
            Numbers_renderer[2].transform.localPosition = new Vector3(55, 57, 50.32404f);
            Numbers_renderer[2].GetComponent<Renderer>().enabled = true;
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (scores >= 1000 && scores <= 9999)
        {
            // Four digits; for 9999 every place becomes 9 and Numbers_texture[9] is used four
            // times.
            ans = scores;
            d = ans / 1000;
            ans -= d * 1000;
            c = ans / 100;
            ans -= c * 100;
            b = ans / 10;
            ans -= b * 10;
            a = ans;
            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[2].material.mainTexture = Numbers_texture[c];
            Numbers_renderer[3].material.mainTexture = Numbers_texture[d];
            Numbers_renderer[0].transform.localPosition = new Vector3(66.5f, 57, 50.32404f);
            Numbers_renderer[1].transform.localPosition = new Vector3(61.8f, 57, 50.32404f);
            Numbers_renderer[2].transform.localPosition = new Vector3(57.3f, 57, 50.32404f);
            Numbers_renderer[3].GetComponent<Renderer>().enabled = true;
        }
    }

    /// <summary>
    /// Scene 4 uses a lower row at y = 51 and, like scene 3, sets no scale on the score digits.
    /// </summary>
    public virtual void showscore_scene4()
    {
        if (scores <= 9)
        {
            Numbers_renderer[0].material.mainTexture = Numbers_texture[scores];
            // Only slot 0 is repositioned; the hidden slots keep whatever position they had.
            Numbers_renderer[0].transform.localPosition = new Vector3(65, 51, 50.32404f);
            Numbers_renderer[1].GetComponent<Renderer>().enabled = false;
            Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (scores >= 10 && scores <= 99)
        {
            // Two-digit split as in the other scenes; for 15, a = 5 and b = 1.
            ans = scores / 10;
            a = scores - ans * 10;
            b = ans;
            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[0].transform.localPosition = new Vector3(65, 51, 50.32404f);
            Numbers_renderer[1].transform.localPosition = new Vector3(60, 51, 50.32404f);
            Numbers_renderer[1].GetComponent<Renderer>().enabled = true;
            Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (scores >= 100 && scores <= 999)
        {
            // Three-digit split; for 800, c = 8, b = 0 and a = 0, so two zero images are shown.
            ans = scores;
            c = ans / 100;
            ans -= c * 100;
            b = ans / 10;
            ans -= b * 10;
            a = ans;
            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[2].material.mainTexture = Numbers_texture[c];
            Numbers_renderer[0].transform.localPosition = new Vector3(65, 51, 50.32404f);
            Numbers_renderer[1].transform.localPosition = new Vector3(60, 51, 50.32404f);
            Numbers_renderer[2].transform.localPosition = new Vector3(55, 51, 50.32404f);
            Numbers_renderer[2].GetComponent<Renderer>().enabled = true;
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (scores >= 1000 && scores <= 9999)
        {
            // Four-digit split reusing the shared scratch fields.
            ans = scores;
            d = ans / 1000;
            ans -= d * 1000;
            c = ans / 100;
            ans -= c * 100;
            b = ans / 10;
            ans -= b * 10;
            a = ans;
            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[2].material.mainTexture = Numbers_texture[c];
            Numbers_renderer[3].material.mainTexture = Numbers_texture[d];
            // Same four-digit x offsets as scenes 2 and 3, only lower on screen.
            Numbers_renderer[0].transform.localPosition = new Vector3(66.5f, 51, 50.32404f);
            Numbers_renderer[1].transform.localPosition = new Vector3(61.8f, 51, 50.32404f);
            Numbers_renderer[2].transform.localPosition = new Vector3(57.3f, 51, 50.32404f);
            Numbers_renderer[3].GetComponent<Renderer>().enabled = true;
        }
    }

    /// <summary>
    /// Reads the saved best score for this scene and draws it on the bestscore_renderer row with
    /// larger digits (scale 7) than the current score.
    /// </summary>
    public virtual void best_scoreshow_scene1()
    {
        // PlayerPrefs.GetInt returns 0 when the key is absent, so a scene with no saved best shows
        // a single 0; with sceneNo = 1 the key is "BestScore1".
        best_score = PlayerPrefs.GetInt("BestScore" + sceneNo);
        Debug.Log("total score =  " + best_score);
        // The digit branches mirror showscore_scene1: one to four digits, ones digit on the right,
        // unused slots disabled.
        if (best_score <= 9)
        {
            bestscore_renderer[0].material.mainTexture = Numbers_texture[best_score];
            bestscore_renderer[0].transform.localPosition = new Vector3(61.6f, 63.1f, 50.32404f);
            bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[1].GetComponent<Renderer>().enabled = false;
            bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (best_score >= 10 && best_score <= 99)
        {
            // Two-digit split; the larger digits need wider spacing, so the tens slot sits at x =
            // 55, 6.6 units left of the ones slot.
            ans = best_score / 10;
            a = best_score - ans * 10;
            b = ans;
            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[0].transform.localPosition = new Vector3(61.6f, 63.1f, 50.32404f);
            bestscore_renderer[1].transform.localPosition = new Vector3(55, 63.1f, 50.32404f);
            bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[1].GetComponent<Renderer>().enabled = true;
            bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (best_score >= 100 && best_score <= 999)
        {
            // Three-digit split with the hundreds slot at x = 48.2, keeping the same step of about
            // 6.6 units.
            ans = best_score;
            c = ans / 100;
            ans -= c * 100;
            b = ans / 10;
            ans -= b * 10;
            a = ans;
            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[2].material.mainTexture = Numbers_texture[c];
            bestscore_renderer[0].transform.localPosition = new Vector3(61.6f, 63.1f, 50.32404f);
            bestscore_renderer[1].transform.localPosition = new Vector3(55, 63.1f, 50.32404f);
            bestscore_renderer[2].transform.localPosition = new Vector3(48.2f, 63.1f, 50.32404f);
            bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[2].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[2].GetComponent<Renderer>().enabled = true;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (best_score >= 1000 && best_score <= 9999)
        {
            // Four-digit split; only scale is set on the thousands slot here, so its position
            // stays wherever the scene placed it.
            ans = best_score;
            d = ans / 1000;
            ans -= d * 1000;
            c = ans / 100;
            ans -= c * 100;
            b = ans / 10;
            ans -= b * 10;
            a = ans;
            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[2].material.mainTexture = Numbers_texture[c];
            bestscore_renderer[3].material.mainTexture = Numbers_texture[d];
            bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[2].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[3].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[0].transform.localPosition = new Vector3(61.6f, 63.1f, 50.32404f);
            bestscore_renderer[1].transform.localPosition = new Vector3(55, 63.1f, 50.32404f);
            bestscore_renderer[2].transform.localPosition = new Vector3(48.2f, 63.1f, 50.32404f);
            bestscore_renderer[3].GetComponent<Renderer>().enabled = true;
        }
    }

    /// <summary>
    /// Best-score layout for scene 2, drawn higher at y = 67 with a ones digit at x = 60 and a step
    /// of 6.4 units.
    /// </summary>
    public virtual void best_scoreshow_scene2()
    {
        // The key still uses sceneNo, so this reads "BestScore2" only when sceneNo is 2, which is
        // the only case in which best_scoreshow calls this method.
        best_score = PlayerPrefs.GetInt("BestScore" + sceneNo);
        Debug.Log("total score =  " + best_score);
        if (best_score <= 9)
        {
            bestscore_renderer[0].material.mainTexture = Numbers_texture[best_score];
            bestscore_renderer[0].transform.localPosition = new Vector3(60, 67, 50.32404f);
            bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[1].GetComponent<Renderer>().enabled = false;
            bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (best_score >= 10 && best_score <= 99)
        {
            // For 38, ans = 3, a = 8 and b = 3.
            ans = best_score / 10;
            a = best_score - ans * 10;
            b = ans;
            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[0].transform.localPosition = new Vector3(60, 67, 50.32404f);
            bestscore_renderer[1].transform.localPosition = new Vector3(53.6f, 67, 50.32404f);
            bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[1].GetComponent<Renderer>().enabled = true;
            bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (best_score >= 100 && best_score <= 999)
        {
            // Three digits placed at x = 60, 53.6 and 47.2.
            ans = best_score;
            c = ans / 100;
            ans -= c * 100;
            b = ans / 10;
            ans -= b * 10;
            a = ans;
            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[2].material.mainTexture = Numbers_texture[c];
            bestscore_renderer[0].transform.localPosition = new Vector3(60, 67, 50.32404f);
            bestscore_renderer[1].transform.localPosition = new Vector3(53.6f, 67, 50.32404f);
            bestscore_renderer[2].transform.localPosition = new Vector3(47.2f, 67, 50.32404f);
            bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[2].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[2].GetComponent<Renderer>().enabled = true;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (best_score >= 1000 && best_score <= 9999)
        {
            // Four-digit split for this scene's best score.
            ans = best_score;
            d = ans / 1000;
            ans -= d * 1000;
            c = ans / 100;
            ans -= c * 100;
            b = ans / 10;
            ans -= b * 10;
            a = ans;
            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[2].material.mainTexture = Numbers_texture[c];
            bestscore_renderer[3].material.mainTexture = Numbers_texture[d];
            // For four digits the row moves left to start at about 56.1 and all four slots get
            // explicit positions spaced about four units apart.
            bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 67, 50.32404f);
            bestscore_renderer[1].transform.localPosition = new Vector3(52.10265f, 67, 50.32404f);
            bestscore_renderer[2].transform.localPosition = new Vector3(48.70205f, 67, 50.32404f);
            bestscore_renderer[3].transform.localPosition = new Vector3(44.66977f, 67, 50.32404f);
            bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[2].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[3].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[3].GetComponent<Renderer>().enabled = true;
        }
    }

    /// <summary>
    /// Best-score layout for scene 3 at y = 67, with a smaller scale of 6 once the value has three
    /// or more digits so the wider number still fits.
    /// </summary>
    public virtual void best_scoreshow_scene3()
    {
        // The key is "BestScore3" on this path; a missing key shows 0.
        best_score = PlayerPrefs.GetInt("BestScore" + sceneNo);
        Debug.Log("total score =  " + best_score);
        if (best_score <= 9)
        {
            bestscore_renderer[0].material.mainTexture = Numbers_texture[best_score];
            bestscore_renderer[0].transform.localPosition = new Vector3(62.2f, 67, 50.32404f);
            bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[1].GetComponent<Renderer>().enabled = false;
            bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (best_score >= 10 && best_score <= 99)
        {
            // For 71, ans = 7, a = 1 and b = 7.
            ans = best_score / 10;
            a = best_score - ans * 10;
            b = ans;
            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[0].transform.localPosition = new Vector3(62.2f, 67, 50.32404f);
            bestscore_renderer[1].transform.localPosition = new Vector3(56.4f, 67, 50.32404f);
            bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[1].GetComponent<Renderer>().enabled = true;
            bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (best_score >= 100 && best_score <= 999)
        {
            // Three-digit split; the digits then shrink to scale 6.
            ans = best_score;
            c = ans / 100;
            ans -= c * 100;
            b = ans / 10;
            ans -= b * 10;
            a = ans;
            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[2].material.mainTexture = Numbers_texture[c];
            // The scale drops from 7 to 6 only in the three- and four-digit branches; the one- and
            // two-digit branches set it back to 7, so switching between lengths restores the size.
            bestscore_renderer[0].transform.localScale = new Vector3(6, 6, 0.005f);
            bestscore_renderer[1].transform.localScale = new Vector3(6, 6, 0.005f);
            bestscore_renderer[2].transform.localScale = new Vector3(6, 6, 0.005f);
            bestscore_renderer[0].transform.localPosition = new Vector3(62.2f, 67, 50.32404f);
            bestscore_renderer[1].transform.localPosition = new Vector3(56.4f, 67, 50.32404f);
            bestscore_renderer[2].transform.localPosition = new Vector3(49.9f, 67, 50.32404f);
            bestscore_renderer[2].GetComponent<Renderer>().enabled = true;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (best_score >= 1000 && best_score <= 9999)
        {
            // Four-digit split; the row then moves right so the ones digit starts at x = 66.
            ans = best_score;
            d = ans / 1000;
            ans -= d * 1000;
            c = ans / 100;
            ans -= c * 100;
            b = ans / 10;
            ans -= b * 10;
            a = ans;
            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[2].material.mainTexture = Numbers_texture[c];
            bestscore_renderer[3].material.mainTexture = Numbers_texture[d];
            bestscore_renderer[0].transform.localScale = new Vector3(6, 6, 0.005f);
            bestscore_renderer[1].transform.localScale = new Vector3(6, 6, 0.005f);
            bestscore_renderer[2].transform.localScale = new Vector3(6, 6, 0.005f);
            bestscore_renderer[3].transform.localScale = new Vector3(6, 6, 0.005f);
            bestscore_renderer[0].transform.localPosition = new Vector3(66, 67, 50.32404f);
            bestscore_renderer[1].transform.localPosition = new Vector3(60.2f, 67, 50.32404f);
            bestscore_renderer[2].transform.localPosition = new Vector3(53.7f, 67, 50.32404f);
            bestscore_renderer[3].transform.localPosition = new Vector3(47.5f, 67, 50.32404f);
            bestscore_renderer[3].GetComponent<Renderer>().enabled = true;
        }
    }

    /// <summary>
    /// Best-score layout for scene 4 at y = 61, and unlike the other best-score methods it writes
    /// nothing to the debug log.
    /// </summary>
    public virtual void best_scoreshow_scene4()
    {
        // Reads "BestScore4" on the path that reaches this method; a missing key gives 0.
        best_score = PlayerPrefs.GetInt("BestScore" + sceneNo);
        if (best_score <= 9)
        {
            bestscore_renderer[0].material.mainTexture = Numbers_texture[best_score];
            bestscore_renderer[0].transform.localPosition = new Vector3(60, 61, 50.32404f);
            bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[1].GetComponent<Renderer>().enabled = false;
            bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (best_score >= 10 && best_score <= 99)
        {
            // For 44, ans = 4 and both a and b become 4.
            ans = best_score / 10;
            a = best_score - ans * 10;
            b = ans;
            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[0].transform.localPosition = new Vector3(60, 61, 50.32404f);
            bestscore_renderer[1].transform.localPosition = new Vector3(54, 61, 50.32404f);
            bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[1].GetComponent<Renderer>().enabled = true;
            bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (best_score >= 100 && best_score <= 999)
        {
            // Three digits at x = 60, 54 and 48.5, all at scale 7.
            ans = best_score;
            c = ans / 100;
            ans -= c * 100;
            b = ans / 10;
            ans -= b * 10;
            a = ans;
            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[2].material.mainTexture = Numbers_texture[c];
            bestscore_renderer[0].transform.localPosition = new Vector3(60, 61, 50.32404f);
            bestscore_renderer[1].transform.localPosition = new Vector3(54, 61, 50.32404f);
            bestscore_renderer[2].transform.localPosition = new Vector3(48.5f, 61, 50.32404f);
            bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[2].transform.localScale = new Vector3(7, 7, 0.005f);
            bestscore_renderer[2].GetComponent<Renderer>().enabled = true;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if (best_score >= 1000 && best_score <= 9999)
        {
            // Four-digit split; only this branch in scene 4 shrinks the digits to scale 6.
            ans = best_score;
            d = ans / 1000;
            ans -= d * 1000;
            c = ans / 100;
            ans -= c * 100;
            b = ans / 10;
            ans -= b * 10;
            a = ans;
            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[2].material.mainTexture = Numbers_texture[c];
            bestscore_renderer[3].material.mainTexture = Numbers_texture[d];
            // The smaller scale and the start point moved right to x = 64.8 let four digits fit
            // where three fit at scale 7.
            bestscore_renderer[0].transform.localScale = new Vector3(6, 6, 0.005f);
            bestscore_renderer[1].transform.localScale = new Vector3(6, 6, 0.005f);
            bestscore_renderer[2].transform.localScale = new Vector3(6, 6, 0.005f);
            bestscore_renderer[3].transform.localScale = new Vector3(6, 6, 0.005f);
            // The steps between slots here are 6.0, 5.5 and 5.8 units, so the spacing is not
            // uniform.
            bestscore_renderer[0].transform.localPosition = new Vector3(64.8f, 61, 50.32404f);
            bestscore_renderer[1].transform.localPosition = new Vector3(58.8f, 61, 50.32404f);
            bestscore_renderer[2].transform.localPosition = new Vector3(53.3f, 61, 50.32404f);
            bestscore_renderer[3].transform.localPosition = new Vector3(47.5f, 61, 50.32404f);
            bestscore_renderer[3].GetComponent<Renderer>().enabled = true;
        }
    }
}
