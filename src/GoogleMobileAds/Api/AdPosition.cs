namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the positions that a Unity banner view can be placed on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Values are explicit, so reordering members keeps each position's number unchanged.
        /// </summary>
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5,
        Center = 6
    }
}
