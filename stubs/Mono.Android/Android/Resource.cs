// Stands in for the Android platform: the framework resource ids (android.R) that the project uses.
namespace Android
{
	public sealed class Resource
	{
		public sealed class Drawable
		{
			public const int IcDialogAlert = 0x01080027;
		}

		public sealed class Layout
		{
			/// <summary>A row of one text view (android.R.layout.simple_list_item_1).</summary>
			public const int SimpleListItem1 = 0x01090003;
		}

		public sealed class Id
		{
			/// <summary>The activity's content frame that SetContentView fills.</summary>
			public const int Content = 0x01020002;
		}

		public sealed class String
		{
			public const int DialogAlertTitle = 0x01040014;
		}
	}
}
