/*
 * Shows a gift box's reward panel and credits the reward once when claimed. Show stores the reward
 * and callback, then activates the object, which runs OnEnable to fill in the count and icon or
 * hide the panel again. The claim button routes to OnClaim, which adds coins or cups, marks the
 * record used and calls back.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ClaimGiftPanelBehaviour : MonoBehaviour
{

    public UIButtonSimpleDelegate ClaimButton;
    public GameObject RewardContainer;
    public Text CoinPanelText;
    public Image CoinImage;
    public Image CupImage;

    private RewardType _rewardType;
    private int _rewardCount;
    private GiftBoxUsageRecord _usageRecord;
    private Action _onClaimed;

    public void Show(RewardType rewardType, int rewardCount, GiftBoxUsageRecord usageRecord, Action onClaimed)
    {
        // These fields must be set before SetActive(true), since activation runs OnEnable, which
        // reads them.
        _rewardType = rewardType;
        _rewardCount = rewardCount;
        _usageRecord = usageRecord;
        _onClaimed = onClaimed;
        ClaimButton.buttonDelegate = OnClaim;
        this.gameObject.SetActive(true);
    }

    private void OnClaim()
    {
        this.gameObject.SetActive(false);
        // A zero count or an already used record grants nothing but still runs the callback.
        if (_rewardCount <= 0 || _usageRecord.Usage == GiftBoxUsage.Used) { if (_onClaimed != null) { _onClaimed(); } return; }
        switch (_rewardType)
        {
            case RewardType.Coins:
                DataManager.Coins += _rewardCount;
                break;
            case RewardType.Cups:
                MultiplayerManager.Cups += _rewardCount;
                break;
        }
        _usageRecord.MarkUsed();
        // Called once the gift is marked used, so the gift box hides at once.
        if (_onClaimed != null) { _onClaimed(); }
    }

    void OnEnable()
    {
        if (_rewardCount <= 0 || _usageRecord.Usage == GiftBoxUsage.Used)
        {
            this.gameObject.SetActive(false);
            return;
        }
        RewardContainer.SetActive(true);
        // A count of 5 shows "+5".
        CoinPanelText.text = "+" + _rewardCount;
        CupImage.gameObject.SetActive(_rewardType == RewardType.Cups);
        CoinImage.gameObject.SetActive(_rewardType == RewardType.Coins);
    }

}
