/*
 * Declares three operations, each taking a bitmap stream plus scale or size arguments and
 * returning a Stream.
 */
using System.IO;

namespace FFImageLoading.Forms
{
	public interface IBitmapResizingHelper
	{
		Stream ResizePhoto(Stream bitmapStream, float scale);
		Stream ResizePhotoAndMaintainAspectRatio(Stream bitmapStream, double targetWidth, double targetHeight);
		Stream CropPhoto(Stream bitmapStream, double targetWidth, double targetHeight, float renderedWidth, float renderedHeight, double Scale, double xOffset, double yOffset);
	}
}
