/*
 * Decodes an image stream with SkiaSharp, scales it and returns it as a new PNG memory stream;
 * both public methods pass the decoded bitmap to one private step that disposes it.
 */
namespace FFImageLoading.Platform
{
	using System;
	using System.IO;
	using SkiaSharp;

	/// <summary>Resizes pictures with SkiaSharp, encoded as PNG.</summary>
	public static class CachedImageRenderer
	{
		public static Stream ResizePhoto(Stream bitmapStream, float scale) => Resize(SKBitmap.Decode(new SKManagedStream(bitmapStream)), scale);

		public static Stream ResizePhotoAndMaintainAspectRatio(Stream bitmapStream, double targetWidth, double targetHeight)
		{
			var bitmap = SKBitmap.Decode(new SKManagedStream(bitmapStream));
			// The smaller ratio keeps the picture inside the box: 300x200 into 600x100 gives
			// min(2, 0.5) = 0.5, so 150x100.
			return Resize(bitmap, Math.Min(targetWidth / bitmap.Width, targetHeight / bitmap.Height));
		}

		static Stream Resize(SKBitmap bitmap, double scale)
		{
			using (bitmap)
			using (var resized = bitmap.Resize(new SKSizeI((int)Math.Round(bitmap.Width * scale), (int)Math.Round(bitmap.Height * scale)), new SKSamplingOptions(SKFilterMode.Linear)))
				return new MemoryStream(resized.Encode(SKEncodedImageFormat.Png, 100).ToArray());
		}
	}
}
