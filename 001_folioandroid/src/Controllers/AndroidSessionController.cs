/*
 * Tracks the session in progress and runs its screen. Start records the session ID and marks it
 * active. Show opens the screen form and keeps it in _screen until the form closes. End closes the
 * screen before marking the session inactive. The favorite flag is stored at any time and is
 * pushed to the button whenever a screen is open. Custom slides are also drawn here to PNG images.
 */
using System.IO;
using System.Linq;
using Android.Graphics;
using Android.Widget;
using Cyvetix.Folio;
using Cyvetix.Folio.Controllers;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Stores;
using folio_android.Activities;
using Image = Cymetra.UI.Image;
using Size = Cymetra.UI.Size;

namespace folio_android.Controllers
{
	/// <summary>
	/// The session in progress and its screen: the session's title and presentations, a Favorite
	/// button (enabled while the item in view can be a favorite) and End.
	/// </summary>
	public class AndroidSessionController : SessionController
	{
		/// <summary>
		/// Slides are a fixed 1024 by 768 pixels. The margin is the left inset of text that is not
		/// centred, and also the space above the title and below the last line.
		/// </summary>
		private const int SlideWidth = 1024;
		private const int SlideHeight = 768;
		private const int SlideMargin = 40;

		private int _sessionId;
		private bool _active;
		private bool _canFavorite;
		private FormActivity _screen;

		public override int SessionId {
			get { return _sessionId; }
		}

		public override bool IsVisible {
			get { return _screen != null; }
		}

		public override bool IsActive {
			get { return _active; }
		}

		public override bool CanFavorite {
			get { return _canFavorite; }
			set {
				_canFavorite = value;
				// With no screen open, only the flag is kept, and Show applies it when the screen
				// next opens.
				if (_screen != null)
					_screen.FindViewById (Resource.Id.session_favorite).Enabled = value;
			}
		}

		public override void Start (int sessionId)
		{
			_sessionId = sessionId;
			_active = true;
		}

		public override void End ()
		{
			Hide ();
			_active = false;
		}

		public override void Show ()
		{
			FormActivity.Show (Resource.Layout.session_screen, Resource.String.session_title, screen => {
				_screen = screen;
				// Clearing the field on close makes IsVisible false and keeps Hide and CanFavorite
				// away from a closed form.
				screen.Closed = closed => _screen = null;
				using (var sessions = new Sessions ())
					screen.FindViewById<TextView> (Resource.Id.session_name).Text = sessions.GetById (_sessionId).Title;
				ListPresentations (screen);

				var favorite = screen.FindViewById (Resource.Id.session_favorite);
				favorite.Enabled = _canFavorite;
				favorite.Click += (sender, e) => {
					SessionManager.AddFavorite ();
					// The list is rebuilt after AddFavorite so that any change it made to the
					// session's presentations shows at once.
					ListPresentations (screen);
				};
				screen.FindViewById (Resource.Id.session_end).Click += (sender, e) => SessionManager.EndSession ();
			});
		}

		public override void Hide ()
		{
			if (_screen != null)
				_screen.Close (false);
		}

		/// <summary>
		/// Draws the slide (its title and body lines on a box of the text background over the
		/// background picture or colour) and saves it with its spec.
		/// </summary>
		public override bool CreateSlideFromState (CustomSlideState state)
		{
			using (var bitmap = Bitmap.CreateBitmap (SlideWidth, SlideHeight, Bitmap.Config.Argb8888))
			using (var canvas = new Canvas (bitmap)) {
				canvas.DrawColor (state.BackgroundColor);
				if (state.BackgroundImage != null) {
					// The picture covers the slide, cut to its shape, under the text.
					byte[] background = state.BackgroundImage.Fill (new Size (SlideWidth, SlideHeight)).ToByteArray ();
					canvas.DrawBitmap (BitmapFactory.DecodeByteArray (background, 0, background.Length), 0, 0, null);
				}

				var title = new Paint { Color = state.TextForeColor, TextSize = state.TextSize };
				var body = new Paint { Color = state.TextForeColor, TextSize = state.TextSize * 2 / 3 };
				var lines = (state.Body ?? "").Split ('\n');
				Color back = state.TextBackColor;
				// This is the text box's height. With TextSize 48 the body size is 32, so three
				// body lines give 40*2 + 48 + 3*32*1.2 = 243.2 pixels.
				float bottom = SlideMargin * 2 + title.TextSize + lines.Length * body.TextSize * 1.2f;
				// TextBackAlpha is multiplied by 255 to give the alpha byte, so 0.5 gives 127.
				canvas.DrawRect (0, 0, SlideWidth, bottom, new Paint { Color = Color.Argb ((int) (state.TextBackAlpha * 255), back.R, back.G, back.B) });

				// Text is drawn at its baseline, so the first baseline sits one title height below
				// the margin. Each body line then moves down 1.2 times the body size.
				float y = SlideMargin + title.TextSize;
				DrawLine (canvas, state.Title ?? "", y, title, state.TextCentered);
				foreach (var line in lines) {
					y += body.TextSize * 1.2f;
					DrawLine (canvas, line, y, body, state.TextCentered);
				}

				using (var stream = new MemoryStream ()) {
					bitmap.Compress (Bitmap.CompressFormat.Png, 100, stream);
					// The PNG is set on the state before Save, so the saved slide carries the
					// drawn image.
					state.SetGeneratedImage (Image.FromByteArray (stream.ToArray ()));
				}
			}
			return state.Save ();
		}

		private static void DrawLine (Canvas canvas, string text, float y, Paint paint, bool centered)
		{
			// Centred text starts half the unused width in; a 400-pixel line starts at (1024 -
			// 400) / 2 = 312.
			float x = centered ? (SlideWidth - paint.MeasureText (text)) / 2 : SlideMargin;
			canvas.DrawText (text, x, y, paint);
		}

		private void ListPresentations (FormActivity screen)
		{
			using (var presentations = new Presentations ()) {
				var titles = presentations.GetBySession (_sessionId).Select (p => p.Title).ToList ();
				screen.FindViewById<ListView> (Resource.Id.session_presentations).Adapter = new ArrayAdapter<string> (screen, Android.Resource.Layout.SimpleListItem1, titles);
			}
		}
	}
}
