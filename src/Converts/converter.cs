/*
 * WPF value converter that turns an image file path into a BitmapImage for display. It falls back
 * to the embedded Contact_Img1 resource when the path is empty or the file does not exist. It
 * works in one direction only.
 */
using System;
using System.Windows.Data;
using System.Drawing;
using System.Windows.Media.Imaging;
using System.Windows;
using System.IO;
using System.Drawing.Imaging;


namespace Converts
{
    public class converter:IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
                BitmapImage bmp;

                // The bound value is cast to string. A null value passes this test and then fails
                // File.Exists, so it also gets the fallback image.
                if ((string)value!=String.Empty)
                {

                if (File.Exists((string)value))
                {            


                    // The path is turned into a Uri, so it is expected to be a full path.
                    bmp = new BitmapImage(new Uri((string)value));

                 

                    return bmp;
                }
                else
                {
                    // The resource is a System.Drawing Bitmap, which WPF cannot display directly.
                    // It is encoded as PNG into memory and decoded back as a BitmapImage.
                    Bitmap bmp1 = Contacts_v2.Properties.Resources.Contact_Img1;
                    MemoryStream strmBmpPNG = new MemoryStream();
                    bmp1.Save(strmBmpPNG, ImageFormat.Png);
                    bmp1.Dispose();
                    // Rewinds the stream so the decoder reads the PNG data from the start.
                    strmBmpPNG.Position = 0;
                    bmp = new BitmapImage();
                    bmp.BeginInit();
                    // OnLoad decodes the whole stream during EndInit, which lets the stream be
                    // closed afterwards. Freeze makes the image read-only and usable from other
                    // threads.
                    bmp.CacheOption = BitmapCacheOption.OnLoad;
                    bmp.StreamSource = strmBmpPNG;
                    bmp.EndInit();
                    bmp.Freeze();
                    strmBmpPNG.Close();
                    return bmp;

                }
                }

            
                // An empty path gets the same fallback image.
                if ((string)value == String.Empty)
                {             

                    Bitmap bmp1 = Contacts_v2.Properties.Resources.Contact_Img1;
                    MemoryStream strmBmpPNG = new MemoryStream();
                    bmp1.Save(strmBmpPNG, ImageFormat.Png);
                    bmp1.Dispose();
                    strmBmpPNG.Position = 0;
                    bmp = new BitmapImage();
                    bmp.BeginInit();
                    bmp.CacheOption = BitmapCacheOption.OnLoad;
                    bmp.StreamSource = strmBmpPNG;
                    bmp.EndInit();
                    bmp.Freeze();
                    strmBmpPNG.Close();
                    return bmp;

                }
            

            
            else
                return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting an image back to a path is not supported, so bindings that use this
            // converter must be one-way.
            throw new NotImplementedException("The Method is not available");
        }

        #endregion
    }
}
