/*
 * Crops and resizes photo streams on Android. Cropping decodes the stream with SkiaSharp, maps a
 * region given in rendered-view units onto source pixels, and returns it re-encoded as PNG in a
 * new memory stream.
 */
namespace FFImageLoading.Forms.Droid
{
	using System.IO;
	using FFImageLoading.Platform;
	using SkiaSharp;

	/// <summary>
	/// Android implementation of IBitmapResizingHelper; the resize methods pass the stream straight to
	/// CachedImageRenderer and return its result unchanged.
	/// </summary>
	public class BitmapResizingHelper : IBitmapResizingHelper
	{
		public BitmapResizingHelper()
		{
		}
		
		public Stream ResizePhoto(Stream bitmapStream, float scale) => CachedImageRenderer.ResizePhoto (bitmapStream, scale);

		public Stream ResizePhotoAndMaintainAspectRatio(Stream bitmapStream, double targetWidth, double targetHeight) => CachedImageRenderer.ResizePhotoAndMaintainAspectRatio(bitmapStream, targetWidth, targetHeight);

		public Stream CropPhoto(Stream bitmapStream, double targetWidth, double targetHeight, float renderedWidth, float renderedHeight, double Scale, double xOffset, double yOffset)
		{
			using (var bitmap = SKBitmap.Decode(new SKManagedStream(bitmapStream)))
			using (var cropped = new SKBitmap())
			{
				// Source pixels per scaled rendered unit: a 2000-pixel-wide bitmap rendered 500
				// wide at Scale 2 gives x = 2, so xOffset 100 starts at pixel 200.
				var x = bitmap.Width / (renderedWidth * Scale);
				var y = bitmap.Height / (renderedHeight * Scale);
				bitmap.ExtractSubset(cropped, SKRectI.Round(SKRect.Create((float)(xOffset * x), (float)(yOffset * y), (float)(targetWidth * x), (float)(targetHeight * y))));
				// Copied to an array before the using blocks dispose both bitmaps.
				return new MemoryStream(cropped.Encode(SKEncodedImageFormat.Png, 100).ToArray());
			}
		}
	}
}
