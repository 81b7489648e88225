namespace FFImageLoading.Forms.Droid
{
	using System.IO;
    using FFImageLoading.Forms;
	using FFImageLoading.Platform;

	/// <summary>
	/// Android implementation of IBitmapResizingHelper; both methods pass the stream straight to
	/// CachedImageRenderer and return its result unchanged.
	/// </summary>
	public class BitmapResizingHelper : IBitmapResizingHelper
	{
		public BitmapResizingHelper()
		{
		}
		
		public Stream ResizePhoto(Stream bitmapStream, float scale) => CachedImageRenderer.ResizePhoto (bitmapStream, scale);

		/// <summary>
		/// Target sizes are doubles here and forwarded as given, without rounding or validation.
		/// </summary>
		public Stream ResizePhotoAndMaintainAspectRatio(Stream bitmapStream, double targetWidth, double targetHeight) => CachedImageRenderer.ResizePhotoAndMaintainAspectRatio(bitmapStream, targetWidth, targetHeight);
	}
}
