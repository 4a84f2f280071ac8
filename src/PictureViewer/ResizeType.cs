namespace PictureViewer
{
    /// <summary>
    /// The type of resize to do.
    /// </summary>
    public enum ResizeType
    {
        /// <summary>
        /// None is last, after every handle position.
        /// </summary>
        MoveAll,
        TopLeft,
        TopCenter,
        TopRight,
        CenterLeft,
        CenterRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
        None
    }
}
