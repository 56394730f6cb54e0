/*
 * Declares, without implementation, the members a session controller must supply: lifecycle calls
 * keyed by a session ID, visibility and favoriting flags, and creating a slide from a
 * CustomSlideState with a success result.
 */
using Cyvetix.Folio;
using Cymetra;
using Cymetra.Interfaces;
using Cymetra.Validation;
using Cyvetix.Folio.Models;

namespace Cyvetix.Folio.Controllers
{
	public abstract class SessionController
	{
		public abstract int SessionId { get; }

		public abstract bool IsVisible { get; }
		public abstract bool IsActive { get; }
		public abstract bool CanFavorite { get; set; }

		public abstract void Start (int sessionId);
		public abstract void End ();
		public abstract void Show ();
		public abstract void Hide ();

		public abstract bool CreateSlideFromState (CustomSlideState state);
	}
}
