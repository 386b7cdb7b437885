namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Ad positions for banners.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top of the screen.
        /// </summary>
        Top,
        /// <summary>
        /// Bottom of the screen.
        /// </summary>
        Bottom,
        /// <summary>
        /// Top, Left of the screen.
        /// </summary>
        TopLeft,
        /// <summary>
        /// Top, Right of the screen.
        /// </summary>
        TopRight,
        /// <summary>
        /// Bottom, Left of the screen.
        /// </summary>
        BottomLeft,
        /// <summary>
        /// Bottom, Right of the screen.
        /// </summary>
        BottomRight
    }

    /// <summary>
    ///  For specifying the user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender is unknown.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Gender is male.
        /// </summary>
        Male = 1,
        /// <summary>
        /// Gender is female.
        /// </summary>
        Female = 2,
    };
}
