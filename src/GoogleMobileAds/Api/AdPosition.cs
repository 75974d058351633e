namespace GoogleMobileAds.Api
{
    // Enum specifying the positions on the screen where banner ads may be placed.
    public enum AdPosition
    {
        /// <summary>
        /// The values are ordinal, from Top at 0 to Center at 6.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
}
