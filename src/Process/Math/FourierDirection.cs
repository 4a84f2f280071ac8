namespace Process.Math
{
    /// <summary>
    /// Fourier transform direction.
    /// </summary>
    public enum FourierDirection
    {
        /// <summary>
        /// Forward transform - time to frequency.
        /// </summary>
        Forward = 1,
        /// <summary>
        /// Backward transform - frequency to time.
        /// </summary>
        Backward = -1
    }
}
