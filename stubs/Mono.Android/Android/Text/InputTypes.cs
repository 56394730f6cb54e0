// Stands in for the Android platform: the input types of a text box (android.text.InputType).
using System;

namespace Android.Text
{
	[Flags]
	public enum InputTypes
	{
		ClassText = 0x00000001,
		ClassNumber = 0x00000002,
		ClassPhone = 0x00000003,
		TextVariationEmailAddress = 0x00000020,
		TextVariationPassword = 0x00000080,
		TextFlagCapWords = 0x00002000,
		TextFlagMultiLine = 0x00020000
	}
}
