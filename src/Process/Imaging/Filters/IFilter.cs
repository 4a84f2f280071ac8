using System.Drawing;

namespace Process.Imaging.Filters
{
    /// <summary>
    /// Image filters interface.
    /// </summary>
    /// 
    /// <remarks>Defines a common interface for all various image filters.</remarks>
    /// 
    public interface IFilter
    {
        /// <summary>
        /// Apply a filter to the specified image.
        /// </summary>
        /// 
        /// <param name="img">Source image.</param>
        ///        
        /// <returns>Returns the filtered image.</returns>
        /// 
        Bitmap Apply(Bitmap img);
    }

    /// <summary>
    /// In-place image filters interface.
    /// </summary>
    /// 
    public interface IInPlaceFilter
    {
        /// <summary>
        /// Apply a filter to the specified image.
        /// </summary>
        /// 
        /// <param name="img">The image to process.</param>
        ///       
        void ApplyInPlace(Bitmap img);
    }
}
