/*
 * Sends manual and idle trick awards to Splash2 and landing awards to Splash1. Each splash has its
 * own busy flag, so a landing award can play while a trick award is showing.
 */
using System.Collections;
using UnityEngine;

public class TrickAnimationManager : MonoBehaviour {
    public TrickAnimationBehaviour Splash1;
    public TrickAnimationBehaviour Splash2;

    public IEnumerator ShowManualTrickAward(TrickType type, int count)
    {   
        yield return Splash2.ShowManualTrickAward(type, count);
    }

    public IEnumerator ShowIdleTrickAward()
    {
        yield return Splash2.ShowIdleTrickAward();
    }

    public IEnumerator ShowLandingAward(float rotationDelta)
    {
        yield return Splash1.ShowLandingAward(rotationDelta);
    }
}
