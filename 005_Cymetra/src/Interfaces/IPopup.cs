using System;
using System.Collections.Generic;
using Cymetra.UI;

namespace Cymetra.Interfaces
{
	/// <summary>
	/// Every Open overload takes a content type, and the first open popup of that type is closed
	/// before the new one opens, so one popup per type stays visible. The overloads without an
	/// element build the content from the type; the others show the supplied element. Parameters
	/// are passed as string pairs for the content to read. Close with null closes the first popup
	/// found.
	/// </summary>
	public interface IPopup
	{
		/// <summary>
		/// Opens a popup on the window.
		/// </summary>
		/// <param name="contentType">This will automaticaly close the first dialog of this type before opening the new one.</param>
		/// <param name="style">The popup style to use.</param>
		/// <param name="parameters">Parameters for the content of the popup.</param>
		void Open(Type contentType, PopupStyle style, Dictionary<string,string> parameters);
		/// <summary>
		/// Opens a popup on the window
		/// </summary>
		/// <param name="contentType">This will automaticaly close the first dialog of this type before opening the new one.</param>
		/// <param name="style">The popup style to use.</param>
		/// <param name="parameters">Parameters for the content of the popup.</param>
		/// <param name="size">Size of the popup.</param>
		/// <param name="halign">Horizontal alignment in the container.</param>
		/// <param name="valign">Vertical alignment in the container.</param>
		void Open(Type contentType, PopupStyle style, Dictionary<string,string> parameters, Size size, HorizontalAlignment halign, VerticalAlignment valign);

		/// <summary>
		/// Opens a popup on the current container
		/// </summary>
		/// <param name="contentType">This will automaticaly close the first dialog of this type before opening the new one.</param>
		/// <param name="element">Popup content.</param>
		/// <param name="style">The popup style to use.</param>
		/// <param name="parameters">Parameters for the content of the popup.</param>
		void Open(Type contentType, object element, PopupStyle style, Dictionary<string,string> parameters);
		/// <summary>
		/// Opens a popup on the current container
		/// </summary>
		/// <param name="contentType">This will automaticaly close the first dialog of this type before opening the new one.</param>
		/// <param name="element">Popup content.</param>
		/// <param name="style">The popup style to use.</param>
		/// <param name="parameters">Parameters for the content of the popup.</param>
		/// <param name="size">Size of the popup.</param>
		/// <param name="halign">Horizontal alignment in the container.</param>
		/// <param name="valign">Vertical alignment in the container.</param>
		void Open(Type contentType, object element, PopupStyle style, Dictionary<string,string> parameters, Size size, HorizontalAlignment halign, VerticalAlignment valign);

		/// <summary>
		/// Closes an open popup.
		/// </summary>
		/// <param name="contentType">The first popup it finds on the underlying control. Null just closes the first popup it finds.</param>
		void Close(Type contentType);
	}

}
