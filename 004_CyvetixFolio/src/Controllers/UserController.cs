/*
 * Abstract hooks for a platform subclass: toggling the summary tile and editing a user, with a
 * first-time flag and a result callback.
 */
using System;
using Cyvetix.Folio.Models;


namespace Cyvetix.Folio.Controllers
{
    public abstract class UserController
	{
		public abstract void EnableSummaryTile(bool enable);

		public abstract void EditUser(User user, bool firstTime, Action<bool> callback);
	}
}
