using Android.Media;

namespace Cymetra.UI
{
	/// <summary>
	/// Plays one audio file at a time through Android's MediaPlayer. The player is shared by every
	/// instance, so a new AudioPlayer sees, pauses and resumes what an earlier one started.
	/// </summary>
	public class AudioPlayer
	{
		private static MediaPlayer _player;

		public AudioPlayer ()
		{
		}

		/// <summary>
		/// True from Play (filename) until Stop.
		/// </summary>
		public bool IsLoaded {
			get { return _player != null; }
		}

		public bool IsPlaying {
			get { return _player != null && _player.IsPlaying; }
		}
		
		/// <summary>
		/// Drops what was loaded, then loads the file and starts it; a file that cannot be opened
		/// throws and leaves nothing loaded.
		/// </summary>
		public void Play (string filename)
		{
			Cleanup ();
			var player = new MediaPlayer ();
			player.SetDataSource (filename);
			player.Prepare ();
			_player = player;
			_player.Start ();
		}
		
		/// <summary>
		/// Resumes the loaded file where it was paused.
		/// </summary>
		public void Play ()
		{
			if (_player != null)
				_player.Start ();
		}
		
		public void Restart ()
		{
			if (_player != null) {
				_player.SeekTo (0);
				_player.Start ();
			}
		}
		
		public void Stop ()
		{
			if (_player != null)
				_player.Stop ();
			Cleanup ();
		}
		
		public void Pause ()
		{
			if (IsPlaying)
				_player.Pause ();
		}

		private void Cleanup ()
		{
			if (_player != null) {
				_player.Release ();
				_player = null;
			}
		}
	}
}
