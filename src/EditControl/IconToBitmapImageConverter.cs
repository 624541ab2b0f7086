/*
 * Converts a System.Drawing Icon into a WPF BitmapImage for one-way binding. The icon is drawn
 * into a GDI+ bitmap, its default transparent color is made transparent, and the bitmap is encoded
 * as PNG into a memory stream that becomes the image source between BeginInit and EndInit. A null
 * or non-Icon value gives null, and converting back throws NotSupportedException.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Media.Imaging;
using System.Drawing;

namespace torneTec.Common.BaseLibraries.LogicalExpressions.EditControl
{
    class IconToBitmapImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            BitmapImage bitmapImage = null;
            if (value != null)
            {
                Icon icon = value as Icon;
                if (icon != null)
                {
                    bitmapImage = new BitmapImage();
                    bitmapImage.BeginInit();
                    Bitmap bitmap = icon.ToBitmap();
                    if (bitmap != null)
                    {
                        // The argument-less overload uses the bitmap's default transparent color,
                        // so no specific color has to be picked here.
                        bitmap.MakeTransparent();
                        System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
                        bitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                        // Saving leaves the stream position at the end, so it is rewound for the
                        // decoder to read the PNG from its first byte.
                        memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                        // The PNG bytes now sit in the memory stream, so the GDI+ bitmap is no
                        // longer needed.
                        bitmap.Dispose();
                        bitmapImage.StreamSource = memoryStream;
                    }

                    bitmapImage.EndInit();
                }
            }

            return bitmapImage;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
