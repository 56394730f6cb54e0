/*
 * Lists the outcomes an email attempt can report, from Cancelled to Unavailable.
 */
namespace Cymetra
{
	public enum EmailResult
	{
		Cancelled,
		Saved,
		Sent,
		Failed,
		Unavailable,
	}
}
