/*
 * Shows the resource named by Source as this decorator's single child. A source whose original
 * string ends in ".xaml", in any case, is loaded as a UIElement, and a FrameworkElement result
 * gets this presenter as its DataContext, so Fill, Stroke, Background and Scale are reachable from
 * the loaded content. Any other source becomes a bitmap Image. Each change of Source rebuilds the
 * child, and a null Source removes it. Load exceptions are swallowed, and because Child is
 * assigned only after the load call returns, a throwing load leaves the earlier child in place.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Autodesk.UIModel
{
    public class UIMVectorImagePresenter : Decorator
    {
        /// <summary>
        /// Compared case-insensitively against the end of the URI's original string, so "icon.Xaml"
        /// is treated as XAML.
        /// </summary>
        private const string DOT_XAML = ".XAML";

        /// <summary>
        /// Only Source has a change callback. Changing Fill, Stroke, Background or Scale never
        /// rebuilds the child.
        /// </summary>
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(Uri), typeof(UIMVectorImagePresenter), new PropertyMetadata(OnSourceChanged));
        public static readonly DependencyProperty FillProperty = DependencyProperty.Register("Fill", typeof(Brush), typeof(UIMVectorImagePresenter), new PropertyMetadata(null));
        public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register("Stroke", typeof(Brush), typeof(UIMVectorImagePresenter), new PropertyMetadata(null));
        public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register("Background", typeof(Brush), typeof(UIMVectorImagePresenter), new PropertyMetadata(null));
        /// <summary>
        /// Scale defaults to 1.0, and the three brushes default to null.
        /// </summary>
        public static readonly DependencyProperty ScaleProperty = DependencyProperty.Register("Scale", typeof(double), typeof(UIMVectorImagePresenter), new PropertyMetadata(1.0));

        /// <summary>
        /// When the Source property of UIMVectorImagePresenter gets changed, update it displaying accordingly.
        /// </summary>
        private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIMVectorImagePresenter presenter = (UIMVectorImagePresenter)d;
            if (null == presenter.Source)
            {
                presenter.Child = null;
                return;
            }
            try
            {
                // OriginalString keeps a relative URI exactly as written, so the extension test
                // works whether or not the URI is absolute.
                if (presenter.Source.OriginalString.EndsWith(DOT_XAML, StringComparison.CurrentCultureIgnoreCase))
                {
                    presenter._AppendSourceAsXAML();
                }
                else
                {
                    presenter._AppendSourceAsImage();
                }
            }
            catch { }
        }

        /// <summary>
        /// The source is XAML format.
        /// </summary>
        private void _AppendSourceAsXAML()
        {
            Child = ResourceCmdModules.LoadObject<UIElement>(Source);
            if (Child is FrameworkElement element)
            {
                // The presenter itself becomes the data context, so the loaded content sees its
                // dependency properties rather than any inherited context.
                element.DataContext = this;
            }
        }

        /// <summary>
        /// The source is an image.
        /// </summary>
        private void _AppendSourceAsImage()
        {
            Image image = new Image
            {
                Source = new BitmapImage(Source)
            };
            // Nearest-neighbour scaling keeps pixel edges hard instead of blurring them when the
            // bitmap is stretched.
            RenderOptions.SetBitmapScalingMode(image, BitmapScalingMode.NearestNeighbor);
            Child = image;
        }

        #region Properties
        /// <summary>
        /// The converter lets a string in markup set this Uri-typed property.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(UIMImageSourceConverter))]
        public Uri Source
        {
            get { return (Uri)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public Brush Fill
        {
            get { return (Brush)GetValue(FillProperty); }
            set { SetValue(FillProperty, value); }
        }

        public Brush Stroke
        {
            get { return (Brush)GetValue(StrokeProperty); }
            set { SetValue(StrokeProperty, value); }
        }

        public Brush Background
        {
            get { return (Brush)GetValue(BackgroundProperty); }
            set { SetValue(BackgroundProperty, value); }
        }

        public double Scale
        {
            get { return (double)GetValue(ScaleProperty); }
            set { SetValue(ScaleProperty, value); }
        }
        #endregion
    }
}
