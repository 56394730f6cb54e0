// Stands in for the Android platform: a media player that keeps its playback state (there is no sound to play).
namespace Android.Media
{
	public class MediaPlayer : Java.Lang.Object
	{
		private string _path;

		public bool IsPlaying { get; private set; }

		/// <summary>A path with no file fails here, as on Android.</summary>
		public void SetDataSource (string path)
		{
			if (string.IsNullOrEmpty (path) || !System.IO.File.Exists (path))
				throw new Java.IO.IOException ("setDataSource failed: " + path);
			_path = path;
		}

		public void Prepare ()
		{
		}

		public void Start ()
		{
			IsPlaying = _path != null;
		}

		public void Pause ()
		{
			IsPlaying = false;
		}

		public void Stop ()
		{
			IsPlaying = false;
		}

		public void SeekTo (int msec)
		{
		}

		public void Release ()
		{
			IsPlaying = false;
			_path = null;
		}
	}
}
