// Stands in for the Android platform (support library): printing a bitmap. There is no printer here, so each job is written as a PNG to <data folder>/print/<job name>.png, as a print-to-file printer would.
using System.IO;
using Android.Content;
using Android.Graphics;
using Android.Runtime;

namespace Android.Support.V4.Print
{
	public class PrintHelper : Java.Lang.Object
	{
		private readonly Context _context;

		public PrintHelper (Context context)
		{
			_context = context;
		}

		public void PrintBitmap (string jobName, Bitmap bitmap)
		{
			string folder = Path.Combine (AppRuntime.DataDirectory, "print");
			Directory.CreateDirectory (folder);
			using (var stream = File.Create (Path.Combine (folder, jobName + ".png")))
				bitmap.Compress (Bitmap.CompressFormat.Png, 100, stream);
		}
	}
}
