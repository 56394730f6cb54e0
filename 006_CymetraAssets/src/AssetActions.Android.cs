using System;

using Android.Graphics;
using Android.Support.V4.Print;
using Cymetra.UI;

namespace Cymetra.Assets
{
    public partial class AssetActions
    {
        /// <summary>
        /// Saves the image as a JPEG in the app's pictures folder. A null or empty image (an
        /// offline image of an online asset) is reported as an error.
        /// </summary>
        public static void SaveItem(Cymetra.UI.Image image, Action<AssetResult> completed)
        {
            AssetResult result;

            if (image == null || image.Size == Size.Empty)
            {
                result = AssetResult.FromError("There is no image to save");
            }
            else
            {
                var folder = App.Current.GetExternalFilesDir(Android.OS.Environment.DirectoryPictures);
                var file = System.IO.Path.Combine(folder.AbsolutePath, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".jpg");

                if (image.SaveAsJpeg(file, 0.9f))
                    result = AssetResult.FromSuccess("Your image was saved to your pictures");
                else
                    result = AssetResult.FromError("Your image could not be saved");
            }

            if (completed != null)
                completed(result);
        }

        /// <summary>
        /// Hands an image to the Android print system; anything else is reported as an error.
        /// </summary>
        public static void PrintItem(object printItem, Action<AssetResult> completed)
        {
            var image = printItem as Cymetra.UI.Image;
            AssetResult result;

            if (image == null || image.Size == Size.Empty)
            {
                result = AssetResult.FromError("There is nothing to print");
            }
            else
            {
                byte[] data = image.ToByteArray();
                var printHelper = new PrintHelper(App.Current);
                printHelper.PrintBitmap("image-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff"), BitmapFactory.DecodeByteArray(data, 0, data.Length));
                result = AssetResult.FromSuccess("Your image was sent to the printer");
            }

            if (completed != null)
                completed(result);
        }
    }
}
