/*
 * Interstitial client contract: CreateInterstitialAd takes an ad unit id, LoadAd sends an
 * AdRequest, IsLoaded returns a bool checked by callers before ShowInterstitial, and lifecycle
 * outcomes arrive as five events.
 */
using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
  public interface IInterstitialClient
  {
    event EventHandler<EventArgs> OnAdLoaded;

    event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

    event EventHandler<EventArgs> OnAdOpening;

    event EventHandler<EventArgs> OnAdClosed;

    event EventHandler<EventArgs> OnAdLeavingApplication;

    void CreateInterstitialAd(string adUnitId);

    void LoadAd(AdRequest request);

    bool IsLoaded();

    void ShowInterstitial();

    void DestroyInterstitial();
  }
}
