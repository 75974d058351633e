namespace GoogleMobileAds.Api
{
    // Convenient description of a user's gender.
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0 and the default when no gender is set.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
