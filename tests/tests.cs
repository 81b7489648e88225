/*
 * Encodes a blank 300x200 PNG, feeds it to each resizing call and counts a pass when the decoded
 * size matches and the input stream is still readable; the exit code is the failure count.
 */
#:project ../FFImageLoading.Forms.Droid
using SkiaSharp;

var helper = new FFImageLoading.Forms.Droid.BitmapResizingHelper();
var png = new SKBitmap(300, 200).Encode(SKEncodedImageFormat.Png, 100).ToArray();
int passed = 0, failed = 0;

void Check(Func<Stream, Stream> job, string size)
{
	var input = new MemoryStream(png);
	var result = SKBitmap.Decode(job(input));
	if ($"{result.Width}x{result.Height}" == size && input.CanRead)
		passed++;
	else
		Console.WriteLine($"FAIL {size} {++failed}");
}

Check(s => helper.ResizePhoto(s, 2), "600x400");
Check(s => helper.ResizePhotoAndMaintainAspectRatio(s, 600, 100), "150x100");
Check(s => helper.CropPhoto(s, 100, 100, 100, 50, 2, 150, -20), "75x160");
Console.WriteLine($"{passed} passed, {failed} failed");
return failed;
