namespace Process.Imaging
{
    /// <summary>
    /// Image interpolation method.
    /// </summary>
    public enum InterpolationMethod
    {
        /// <summary>
        /// Nearest Neighbor interpolation.
        /// </summary>
        NearestNeighbor,

        /// <summary>
        /// Bilinear interpolation.
        /// </summary>
        Bilinear,

        /// <summary>
        /// Bicubic interpolation.
        /// </summary>
        Bicubic,
    }
}
