/*
 * A XAML-defined user control whose code-behind loads its markup and exposes a ShowSeparator flag.
 */
using System.Windows;
using System.Windows.Controls;

namespace Autodesk.UIModel
{
    /// <summary>
    /// Interaction logic for ViewTypeMenu.xaml
    /// </summary>
    public partial class ViewTypeMenu : UserControl
    {
        /// <summary>
        /// Defaults to false and has no change callback, so the code here never reacts to changes.
        /// </summary>
        public static readonly DependencyProperty ShowSeparatorProperty = DependencyProperty.Register(
            "ShowSeparator", typeof(bool), typeof(ViewTypeMenu), new PropertyMetadata(false));

        /// <summary>
        /// InitializeComponent builds the markup's element tree.
        /// </summary>
        public ViewTypeMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Determines whether to show separator.
        /// </summary>
        public bool ShowSeparator
        {
            get { return (bool)GetValue(ShowSeparatorProperty); }
            set { SetValue(ShowSeparatorProperty, value); }
        }
    }
}
