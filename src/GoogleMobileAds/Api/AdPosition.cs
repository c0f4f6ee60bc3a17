namespace GoogleMobileAds.Api
{
    // The destination of an ad within the parent view.
    public enum AdPosition
    {
        // The top of the parent view.
        Top,

        // The bottom of the parent view.
        Bottom,

        // The top-left inside the parent view.
        TopLeft,

        // The top-right inside the parent view.
        TopRight,

        // The bottom-left inside the parent view.
        BottomLeft,
        
        // The bottom-right inside the parent view.
        BottomRight,
    }
}
