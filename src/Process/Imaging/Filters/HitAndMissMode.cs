namespace Process.Imaging.Filters
{
    /// <summary>
    /// Hit-and-Miss mode.
    /// </summary>
    public enum HitAndMissMode
    {
        /// <summary>
        /// Hit-and-Miss.
        /// </summary>
        HitAndMiss,

        /// <summary>
        /// Thinning.
        /// </summary>
        Thinning,

        /// <summary>
        /// Thickening.
        /// </summary>
        Thickening
    }
}
