using System;
using System.Collections.Generic;

namespace Cymetra
{
	/// <summary>
	/// Attachment bytes with the file name and MIME type used when sending.
	/// </summary>
	public class EmailAttachment
	{
		#region Constructor

		public EmailAttachment (byte[] data, string filename, string mimeType)
		{
			Data = data;
			Filename = filename;
			MimeType = mimeType;
		}

		#endregion

		#region Static methods

		/// <summary>
		/// The image as PNG data under the given file name.
		/// </summary>
		public static EmailAttachment FromImage (UI.Image image, string filename)
		{
			return new EmailAttachment (image.ToByteArray (), filename, "image/png");
		}

		#endregion

		#region Properties

		public byte[] Data { get; set; }

		public string Filename { get; set; }

		public string MimeType { get; set; }

		#endregion
	}

	public class EmailMessage
	{
		#region Constructor

		public EmailMessage ()
		{
			// Bodies count as HTML by default.
			this.IsHtml = true;
			this.Recipients = new List<string> ();
			this.Attachments = new List<EmailAttachment> ();
		}

		#endregion

		#region Properties

		public List<EmailAttachment> Attachments { get; private set; }
		public List<string> Recipients { get; private set; }
		public string Subject { get; set; }
		public string Body { get; set; }
		public bool IsHtml { get; set; }

		#endregion

		#region Methods

		public void ClearAttachments ()
		{
			foreach (var attach in this.Attachments) {
			}
			this.Attachments.Clear ();
		}

		#endregion
	}

	public static class Email
	{
		/// <summary>
		/// Always false here, so ShowMessage only reports Unavailable.
		/// </summary>
		public static bool CanSend {
			get {
                return false;
			}
		}

		public static void ShowMessage (object controller, EmailMessage message)
		{
			ShowMessage (controller, message, null);
		}

		/// <summary>
		/// Callback may be null; when sending is unavailable it gets EmailResult.Unavailable.
		/// </summary>
		public static void ShowMessage (object controller, EmailMessage message, Action<EmailResult> callback)
		{
			if (!Email.CanSend) {
				if (callback != null) {
					callback(EmailResult.Unavailable);
				}
				return;
			}
		}
	}
}
