using System;
using System.IO;
using System.Windows;
using System.Windows.Markup;

namespace Autodesk.UIModel
{
    /// <summary>
    /// Loads objects from XAML resources.
    /// </summary>
    static class ResourceCmdModules
    {
        /// <summary>
        /// Reads the XAML at uri, a file for a file URI, else an application resource.
        /// </summary>
        public static T LoadObject<T>(Uri uri)
        {
            using (Stream stream = uri.IsAbsoluteUri && uri.IsFile ? File.OpenRead(uri.LocalPath) : Application.GetResourceStream(uri).Stream)
            {
                return (T)XamlReader.Load(stream);
            }
        }
    }
}
