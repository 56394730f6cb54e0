/*
 * Gives callers a narrow handle for reporting progress percentages and formatted log messages,
 * both forwarded unchanged to the owning package manager.
 */
namespace Cyvetix.Folio
{
	public class ProcessingStatus
    {
		PackageManager _packageManager;

		internal ProcessingStatus (PackageManager packageManager)
		{
			_packageManager = packageManager;
		}
		
		public void WriteStatusChange (int percentComplete)
		{
			_packageManager.WriteStatusChange (percentComplete);
		}

		public void WriteLogMessage (string format, params object[] args)
		{
			_packageManager.WriteLogMessage (format, args);
		}
    }
}
