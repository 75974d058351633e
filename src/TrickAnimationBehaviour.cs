/*
 * Shows trick and landing awards as an animated text splash and adds any coin reward to the
 * player's total. Each public coroutine first claims the shared _playing flag, so only one award
 * plays at a time; one that finds the flag already taken ends without showing anything. The flag
 * is cleared only when AnimationCompleted runs, or when a landing turns out to give no reward.
 * Landings must be sorted in Start before ShowLandingAward can pick the right entry.
 */
using System;
using System.Collections;
using System.Linq;
using System.Threading;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

public class TrickAnimationBehaviour : MonoBehaviour
{
    public float TrickNotificationDelay = 1f;
    public Text TrickTitle;
    public GameObject CoinImage;
    public Color DefaultTextColor;

    public LandingReward[] Landings;

    /// <summary>
    /// 0 means free and 1 means an award is playing; changed only through Interlocked so claiming
    /// and checking happen as one step.
    /// </summary>
    int _playing = 0;

    Animator _animator;

    static string TrickLocalizationId(TrickType trickType)
    {
        switch (trickType)
        {
            case TrickType.FrontFlip:
                return "UI:Trick:FrontFlip";
            case TrickType.BackFlip:
                return "UI:Trick:BackFlip";
            case TrickType.Ski360:
                return "UI:Trick:Ski360";
            case TrickType.SkiCross:
                return "UI:Trick:SkiCross";
            case TrickType.SkiStailFish:
                return "UI:Trick:SkiStailFish";
            case TrickType.Board720:
                return "UI:Trick:Board720";
            case TrickType.BoardMethod:
                return "UI:Trick:BoardMethod";
            // Any unlisted trick type falls through to the BoardRockstar key.
            default:
            case TrickType.BoardRockstar:
                return "UI:Trick:BoardRockstar";
        }
    }

    static string TrickName(TrickType trickType)
    {
        return Lang.Get(TrickLocalizationId(trickType));
    }

    void Start()
    {
        _animator = GetComponent<Animator>();

        // Sorted by ascending MaxAngle so the First lookup in ShowLandingAward finds the tightest
        // matching band.
        Array.Sort(Landings, (r1, r2) => r1.MaxAngle.CompareTo(r2.MaxAngle));
    }

    IEnumerator ShowTrickAward(string trickTitle, int reward, Color textColor)
    {
        // A zero reward gives no "+n" line, and the coin image is hidden below.
        string rewardStr = reward != 0 ? String.Format("\n+{0}", reward) : String.Empty;

        TrickTitle.color = textColor;
        TrickTitle.text = trickTitle + rewardStr;
        CoinImage.gameObject.SetActive(reward != 0);

        _animator.SetTrigger("Trick");

        // Coins are credited as soon as the animation is triggered, not when it finishes.
        DataManager.Coins += reward; 

        yield return null;
    }

    IEnumerator ShowTrickAward(string trickTitle, int reward)
    {
        yield return ShowTrickAward(trickTitle, reward, DefaultTextColor);
    }

    public IEnumerator ShowManualTrickAward(TrickType type, int count)
    {
        if (Interlocked.CompareExchange(ref _playing, 1, 0) == 1)
        {
            yield break;
        }

        yield return new WaitForSeconds(0.2f);

        // One flip pays 50 and more than one pays 150; a rider bonus of 1.5 turns 150 into 225,
        // truncated to an int.
        var reward = count <= 1 ? 50 : 150;
        var rider = BikeLineupManager.data.GetSelected();
        if (rider != null && rider.Features.GetExtraForFlips() > 0)
        {
            reward = (int)(reward * rider.Features.GetExtraForFlips());
        }

        yield return ShowTrickAward(TrickName(type), reward);
    }

    public IEnumerator ShowIdleTrickAward()
    {
        if (Interlocked.CompareExchange(ref _playing, 1, 0) == 1)
        {
            yield break;
        }
        
        yield return new WaitForSeconds(0.1f);        

        var stuntType = TrickType.BoardRockstar;
        var riderType = GameManager.playerRider.GetComponent<RiderAnimationControl>().Type;
        Debug.Log("stuntId: " + GameManager.playerState.stuntID);
        switch (GameManager.playerState.stuntID)
        {
            // Stunt IDs other than 0, 1 or 2 keep the BoardRockstar default.
            case 0:
                stuntType = riderType == RiderType.Skier ? TrickType.Ski360 : TrickType.Board720;
                break;
            case 1:
                stuntType = riderType == RiderType.Skier ? TrickType.SkiCross : TrickType.BoardMethod;
                break;
            case 2:
                stuntType = riderType == RiderType.Skier ? TrickType.SkiStailFish : TrickType.BoardRockstar;
                break;
        }


        yield return new WaitForSeconds(TrickNotificationDelay);
        // Idle tricks show only a title, because a zero reward hides the coin and the reward line.
        yield return ShowTrickAward(TrickName(stuntType), 0);
    }

    [UsedImplicitly]
    void AnimationCompleted()
    {
        // This is the only place that frees the flag after an award has been shown.
        Interlocked.Exchange(ref _playing, 0);
    }

    public IEnumerator ShowLandingAward(float rotationDelta)
    {
        // Unlike the trick coroutines, this one waits before it claims the flag.
        yield return new WaitForSeconds(0.1f);        

        if (Interlocked.CompareExchange(ref _playing, 1, 0) == 1)
        {
            yield break;
        }

        // Takes the first band whose MaxAngle exceeds the delta: with bands 10, 30 and 180, a
        // delta of 25 picks 30. If no band exceeds it, First throws InvalidOperationException.
        var landing = Landings.First(l => l.MaxAngle > rotationDelta);
        if (landing.Reward == 0)
        {
            // No splash plays here, so the flag is released at once.
            Interlocked.Exchange(ref _playing, 0);
            yield break;
        }

        yield return ShowTrickAward(Lang.Get(landing.Title), landing.Reward, landing.Color);            
    }

    [Serializable]
    public struct LandingReward
    {
        [UsedImplicitly]
        public float MaxAngle;
        [UsedImplicitly]
        public string Title;
        [UsedImplicitly]
        public int Reward;
        [UsedImplicitly]
        public Color Color;
    }
}
