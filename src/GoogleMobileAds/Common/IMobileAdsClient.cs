/*
 * Single-method contract that takes an app identifier string to initialize.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
  public interface IMobileAdsClient
  {
    void Initialize(string appId);
  }
}
