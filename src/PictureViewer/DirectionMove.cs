namespace PictureViewer
{
    /// <summary>
    /// Direction to move them image.
    /// </summary>
    public enum DirectionMove
    {
        /// <summary>
        /// Diagonal values follow the four compass values.
        /// </summary>
        North,
        South,
        East,
        West,
        NorthWest,
        SouthWest,
        NorthEast,
        SouthEast
    }
}
