/*
 * Declares a progress popup with title and detail text, a progress value and mode, and show or
 * hide calls.
 */
using System;

namespace Cymetra.Interfaces
{
	public interface IPopupProgress
	{
		string TitleText {get;set;}
		string DetailText {get;set;}
		void Show(bool animate);
		void Hide(bool animate);
		float Progress { get; set; }
		PopupProgressMode Mode {get;set;}
		void ShowWhileExecuting(Action method,bool animated);
		bool IsVisible {get;}
	}

}
