using System;

using Cyvetix.Folio.Controllers;
using Cyvetix.Folio.Models;

using folio_android.Activities;

namespace folio_android.Controllers
{
	/// <summary>
	/// The user's summary tile on the home screen and the screen that edits the user.
	/// </summary>
	public class AndroidUserController : UserController
	{
		/// <summary>
		/// Whether the home screen shows the user's summary tile.
		/// </summary>
		public static bool SummaryTileEnabled { get; private set; }

		public override void EnableSummaryTile (bool enable)
		{
			SummaryTileEnabled = enable;
		}

		public override void EditUser (User user, bool firstTime, Action<bool> callback)
		{
			UserEditActivity.Edit (MyApp.CurrentActivity, user, firstTime, callback);
		}
	}
}
