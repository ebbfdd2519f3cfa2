using System;
using System.ComponentModel;
using System.Globalization;

namespace Autodesk.UIModel
{
    /// <summary>
    /// Converts an image source given as text into a relative or absolute Uri.
    /// </summary>
    public class UIMImageSourceConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                return new Uri(text, UriKind.RelativeOrAbsolute);
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
