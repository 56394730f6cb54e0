/*
 * Declares a status popup that shows text as success, failure, action or created, or with an
 * optional IconType and auto-hide delay.
 */
using Cymetra.UI;

namespace Cymetra.Interfaces
{
	public interface IPopupStatus
	{
		void ShowSuccess(string text);
		void ShowFailed(string text);
		void ShowAction(string text);
		void ShowCreated(string text);
		void Show(string text);
		void Show(string text,int autoHideDelay);
		void Show(string text,IconType buttonType);
		void Show(string text,IconType buttonType,int autoHideDelay);
		void Hide(bool animated = true);
	}
}
