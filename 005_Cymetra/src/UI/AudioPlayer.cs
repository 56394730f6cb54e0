namespace Cymetra.UI
{
	/// <summary>
	/// Every member is empty, so calls compile but play nothing.
	/// </summary>
	public class AudioPlayer
	{
		public AudioPlayer ()
		{
		}
		
		public void Play (string filename)
		{
		}
		
		public void Play ()
		{
		}
		
		public void Restart ()
		{
		}
		
		public void Stop ()
		{
		}
		
		public void Pause ()
		{
		}

		private void Cleanup ()
		{
		}
	}
}
