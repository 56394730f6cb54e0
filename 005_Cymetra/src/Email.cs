using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.OS;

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
		/// True when the device has an app that sends mail.
		/// </summary>
		public static bool CanSend {
			get {
				var intent = new Intent (Intent.ActionSendto, Android.Net.Uri.Parse ("mailto:"));
				return App.Current.PackageManager.ResolveActivity (intent, 0) != null;
			}
		}

		public static void ShowMessage (object controller, EmailMessage message)
		{
			ShowMessage (controller, message, null);
		}

		/// <summary>
		/// Starts the device's mail app with the recipients, subject, body and the attachments
		/// written to files; the callback gets Sent once the message is handed over. Callback may
		/// be null; when sending is unavailable it gets EmailResult.Unavailable.
		/// </summary>
		public static void ShowMessage (object controller, EmailMessage message, Action<EmailResult> callback)
		{
			if (!Email.CanSend) {
				if (callback != null) {
					callback(EmailResult.Unavailable);
				}
				return;
			}

			var intent = new Intent (Intent.ActionSendMultiple);
			intent.SetType (message.IsHtml ? "text/html" : "text/plain");
			intent.PutExtra (Intent.ExtraEmail, message.Recipients.ToArray ());
			intent.PutExtra (Intent.ExtraSubject, message.Subject ?? "");
			intent.PutExtra (Intent.ExtraText, message.Body ?? "");

			var folder = Path.Combine (App.Current.CacheDir.AbsolutePath, "email");
			Directory.CreateDirectory (folder);
			var files = new List<IParcelable> ();
			foreach (var attachment in message.Attachments) {
				var file = Path.Combine (folder, attachment.Filename);
				File.WriteAllBytes (file, attachment.Data);
				files.Add (Android.Net.Uri.FromFile (new Java.IO.File (file)));
			}
			intent.PutParcelableArrayListExtra (Intent.ExtraStream, files);

			App.Current.StartActivity (intent);
			if (callback != null) {
				callback(EmailResult.Sent);
			}
		}
	}
}
