/*
 * Holds the program-wide theme colors, the text box font, two display flags and the current band
 * as static fields. These fields are read and written from anywhere without locking, so changes
 * are seen everywhere at once.
 */
using System.Drawing;

namespace ZalleDor
{
    class Variables
    {
        public static Color MultiplierColorWorked;
        public static Color MultiplierColorRemaining;
        public static Color MultiplierColorNeededSpot;
        public static Color MainListBackcolor;
        public static Color MainListAlternatingBackcolor;
        public static Color MainListForecolor;
        public static Color DXListBackcolor;
        public static Color DXListForecolor;
        public static Color ActiveTextBoxBackColor;
        public static Color TextBoxForeColor;
        public static Color TextBoxBackColor;
        public static Color btnBackcolor;
        public static Color btnForecolor;
        public static Color LabelBackColor;
        public static Color LabelForeColor;
        public static Color LabelOtherBackColor;
        public static Color LabelOtherForeColor;
        public static Color FormColor;
        public static Color FormForeColor;
        /// <summary>
        /// The text box font defaults to 9.75 points.
        /// </summary>
        public static Font TextBoxFont = new Font("Microsoft Sans Serif", 9.75F);

        public static bool AlternateMainListBackcolorWithDefault;
        public static bool UseDXSpotsListBackColorOnBandmap;

        /// <summary>
        /// The band text box sets this value, and multiplier displays filter by it.
        /// </summary>
        public static string currentBand = "20";  //160, 80, 40, 20, 15 or 10
    }
}
