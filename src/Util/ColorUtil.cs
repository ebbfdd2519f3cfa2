/*
 * Turns a packed RGBA value into an opaque brush: 0x336699FF gives red 0x33, green 0x66, blue
 * 0x99.
 */
using System.Windows.Media;

namespace Autodesk.UIModel.Util
{
    class ColorUtil
    {
        public static SolidColorBrush RGBAToBrush(uint rgba)
        {
            return new SolidColorBrush(Color.FromRgb((byte)(rgba >> 24), (byte)((rgba & 0xff0000) >> 16), (byte)((rgba & 0xFF00) >> 8)));
        }
    }
}
