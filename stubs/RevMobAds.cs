// Stand-in for the ad network's full-screen ad scripts (RevMob, see Shooter.Main), which are not rebuilt:
// it takes the game's "playAds" and "Fun" messages and writes that a full-screen ad would show now.
using UnityEngine;

public class RevMobAds : MonoBehaviour
{
    void playAds()
    {
        PlayerLoop.Write("ad: " + gameObject.name + " shows a full-screen ad now");
    }

    void Fun()
    {
        playAds();
    }
}
