namespace GoogleMobileAds.Api
{
    // Represents where ad views are rendered.
    public enum AdPosition
    {
        // Default position value.
        Top = 0,
        // Bottom center position value.
        Bottom = 1,
        // Top Left position value.
        TopLeft = 2,
        // Top right position value.
        TopRight = 3,
        // Bottom left position value.
        BottomLeft = 4,
        // Bottom right position value.
        BottomRight = 5,
        // Center position.
        Center = 6
    }
}
