/*
 * Defines icon styles, a long list of icon identifiers, and a float copy of pi.
 */
using System;

namespace Cymetra.UI
{
	public enum IconStyle
	{
		Normal,
		iOS7,
		Metro
	}

	/// <summary>
	/// Values are numbered from 0 in declaration order, so None is 0, and inserting a member shifts
	/// the numbers of all later ones.
	/// </summary>
	public enum IconType
	{
		None,
		Add,
		ArrowLeft,
		ArrowRight,
		ArrowUp,
		ArrowDown,
		Article,
		Audio,
		Book,
		BookRead,
		Bubble,
		BulletList,
		Calendar,
		Check,
		Close,
		Contents,
		Copy,
		Crosshair,
		DirectionArrow,
		Download,
		Easel,
		Ellipsis,
		Email,
		External,
		Filter,
		Font,
		FourSquare,
		Globe,
		GotoEnd,
		GotoStart,
		Heart,
		Help,
		Home,
		Info,
		Library,
		Lock,
		Map,
		MapPin,
		Menu,
		Minus,
		NewFolder,
		NewPage,
		NewSlide,
		Package,
		PaperClip,
		Pencil,
		Photos,
		Pin,
		Plus,
		PointerLeft,
		PointerRight,
		PointerUp,
		PointerDown,
		PriceTag,
		Print,
		Recycle,
		Refresh,
		Remove,
		Return,
		Safari,
		ShoppingCart,
		ShoppingBag,
		ShoppingBasket,
		Search,
		SelectClear,
		Settings,
		Scissors,
		Star,
		TrackStart,
		Twitter,
		Upload,
		User,
		X,
		YouTube,
		ZoomIn,
		ZoomOut,
		Error,
		Warning,
		Play,
		Share,
		Share2,
		Filters,
		InsertSlide,
		EditSlide,
		iEmpty
	}

	public static class Constants
	{
		/// <summary>
		/// Math.PI is a double, so the cast rounds it to float precision, about 3.1415927, letting
		/// float maths use it without a cast at each use.
		/// </summary>
		public const float PI = (float)Math.PI;
	}
}
