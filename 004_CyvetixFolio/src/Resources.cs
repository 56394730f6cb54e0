/*
 * Holds a shared palette of fonts and colours as static fields, which keep their default values
 * until they are assigned. Resources.Init fills the colours first and then calls Fonts.Init. The
 * menu colour properties read the palette on every access, so they always reflect whatever
 * Colors.Init last set. Fonts.Init assigns nothing, so the font fields get values only when InitV5
 * or another assigning method runs.
 */
using Cymetra;
using Cymetra.UI;

namespace Cyvetix.Folio
{
    public static class Resources
    {
        // Menu list colours: text colours of the palette below, once Init has filled it.
        public static Color ColorMenuBackground { get { return Colors.TextLightest; } }
        public static Color ColorMenuTitle { get { return Colors.TextDarkest; } }
        public static Color ColorMenuDescription { get { return Colors.TextDark; } }
        public static Color ColorMenuPrice { get { return Colors.TextLight; } }

        /// <summary>
        /// Must run before the menu colour properties above are read; otherwise they return the
        /// unassigned Color defaults.
        /// </summary>
        public static void Init()
        {
            Colors.Init();
            Fonts.Init();
        }
    }

    // Fonts

    public static class Fonts
    {
        public static Font Text;
        public static Font TextBig;
        public static Font MenuText;
        public static Font LabelText;
        public static Font ValueText;
        public static Font Title;
        public static Font Header;
        public static Font Meta;

        public static void Init()
        {
        }

        /// <summary>
        /// Sets every font field. Meta alone uses the system font at size 11, and the rest use
        /// named faces at sizes 14 to 54.
        /// </summary>
        public static void InitV5()
        {
            Text = Font.FromName("HelveticaNeue-Light", 15.0f);
            TextBig = Font.FromName("HelveticaNeue-Light", 17.0f);
            MenuText = Font.FromName("HelveticaNeue-Medium", 16.0f);
            LabelText = Font.FromName("HelveticaNeue-CondensedBold", 14.0f);
            ValueText = Font.FromName("HelveticaNeue-Light", 15.0f);

            Title = Font.FromName("HelveticaNeue-CondensedBold", 18.0f);
            Header = Font.FromName("HelveticaNeue-CondensedBold", 54.0f);
            Meta = Font.SystemFontOfSize(11);
        }

        /// <summary>
        /// Fills the same eight fields as InitV5 with other faces and weights at the same sizes.
        /// </summary>
        private static void InitV4()
        {
            Text = Font.FromName("AppleGothic", 15.0f);
            TextBig = Font.FromName("AppleGothic", 17.0f);
            MenuText = Font.FromName("HelveticaNeue-Bold", 16.0f);
            LabelText = Font.FromName("Thonburi-Bold", 14.0f);
            ValueText = Font.FromName("HelveticaNeue", 15.0f);
            Title = Font.FromName("HelveticaNeue-Bold", 18.0f);
            Header = Font.FromName("HelveticaNeue-Bold", 54.0f);
            Meta = Font.SystemFontOfSize(11);
        }    

        private static void InitV3()
        {
            Text = Font.FromName("HelveticaNeue", 15.0f);
            TextBig = Font.FromName("HelveticaNeue", 17.0f);
            MenuText = Font.FromName("HelveticaNeue-Bold", 16.0f);
            LabelText = Font.FromName("HelveticaNeue-Bold", 14.0f);
            ValueText = Font.FromName("HelveticaNeue", 15.0f);
            Title = Font.FromName("HelveticaNeue-Bold", 18.0f);
            Header = Font.FromName("HelveticaNeue-Bold", 54.0f);
            Meta = Font.SystemFontOfSize(11);
        }    
    }

    // Colors

    public static class Colors
    {
        public static Color TextSelected;
        public static Color TextDark;
        public static Color TextDarkest;

        public static Color TextLight;
        public static Color TextLightest;

        /// <summary>
        /// Colours are given as 0 to 255 RGB triples.
        /// </summary>
        public static void Init()
        {
            // TextSelected and TextLightest are both white (255, 255, 255), so selected text and
            // the menu background share a colour.
            TextSelected = Color.FromRGB(255, 255, 255);

            // Grey ramp per channel: darkest 0, dark 50, light 150.
            TextDark = Color.FromRGB(50, 50, 50);
            TextDarkest = Color.FromRGB(0, 0, 0);
            TextLight = Color.FromRGB(150, 150, 150);

            TextLightest = Color.FromRGB(255, 255, 255);
        }
    }
}
