namespace PictureViewer
{
    /// <summary>
    /// The mode in which to size the image.
    /// </summary>
    public enum SizeMode
    {
        /// <summary>
        /// Scrollable is the default value, being first.
        /// </summary>
        Scrollable,
        RatioZoom
    }
}
