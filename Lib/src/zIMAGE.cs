/*
 * Loads, resizes, re-encodes and saves images with System.Drawing, and shows file dialogs for
 * choosing image paths. The save, resize_* and sized byte_to_* methods all lead into
 * resize_byte_basic, which scales a Bitmap to an exact, fitted or covering size and encodes it as
 * PNG or JPEG bytes. resize_bitmap and resize_image decode those bytes back into a fresh Bitmap,
 * and save writes them to disk through zFILE. byte[] inputs are decoded first through
 * byte_to_bitmap. Failures are mostly caught and reported as null or false rather than thrown.
 */
namespace Lib
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public static class zIMAGE
    {
        /// <summary>
        /// Read only by ex1; every other bmp in this class is a parameter or local that hides this
        /// field.
        /// </summary>
        private static Bitmap bmp;

        /// <summary>
        /// Accepts an extension with or without one leading dot, in any case. png true allows only
        /// png; otherwise jpg, jpeg, png, gif and bmp pass. The length test runs before the dot is
        /// stripped, so ".pn" passes it and then fails the match. A null value throws at the length
        /// test.
        /// </summary>
        public static bool file_check_ext(string value, bool png)
        {
            if (value.Length < 3) return false;
            else
            {
                if (value[0].ToString() == ".") value = value.Remove(0, 1);
                value = value.ToLower();
                if (png)
                {
                    if (value == "png") return true;
                    else return false;
                }
                else
                {
                    if (value == "jpg" || value == "jpeg" || value == "png" || value == "gif" || value == "bmp") return true;
                    else return false;
                }
            }
        }

        public static bool file_check_file_path(string path)
        {
            // The extension text comes from zFILE and is checked against the full list of five
            // formats, not just png.
            string value = zFILE.file_path_to_extension(path);

            return file_check_ext(value, false);
        }

        public static bool file_check_png(string path)
        {
            string value = zFILE.file_path_to_extension(path);

            return file_check_ext(value, true);
        }

        //save
        public static bool save(Bitmap bmp, Size size, bool autosize, bool autosize_in, bool png, string file_path)
        {
            // Writes bmp scaled per size, autosize and autosize_in, encoded as PNG when png is
            // true and JPEG otherwise, whatever extension file_path has. Any exception, including
            // one from zFILE, yields false.
            try
            {
                // The bytes are encoded before the old file is deleted, so a failed encode leaves
                // the original file in place.
                byte[] data = resize_byte(bmp, size, autosize, autosize_in, png);
                if (data == null) return false;
                zFILE.file_delete(file_path);
                zFILE.file_create(file_path, data);
                return true;
            }
            catch
            {   
                return false;
            }          
        }       
        public static bool save(Bitmap bmp, string file_path)
        {
            try
            {
                // With autosize false the target is bmp.Size, so the image keeps its dimensions
                // and is only re-encoded, as JPEG here.
                return save(bmp, bmp.Size, false, false, false, file_path);
            }
            catch
            {
                return false;
            }
        }
        public static bool save(Bitmap bmp, bool png, string file_path)
        {
            try
            {
                return save(bmp, bmp.Size, false, false, png, file_path);
            }
            catch
            {
                return false;
            }
        }

        public static bool save(Image img, Size size, bool autosize, bool autosize_in, string file_path)
        {
            // img must actually be a Bitmap: this cast runs before the called save's try, so any
            // other Image type throws InvalidCastException here.
            return save((Bitmap)img, size, autosize, autosize_in, false, file_path);
        }
        public static bool save(Image img, Size size, bool autosize, bool autosize_in, bool png, string file_path)
        {
            return save((Bitmap)img, size, autosize, autosize_in, png, file_path);
        }
        public static bool save(Image img, string file_path)
        {
            try
            {
                // Arguments are evaluated left to right, so for a null img, image_to_bitmap
                // returns null, then img.Size throws and the catch returns false.
                return save(image_to_bitmap(img), img.Size, false, false, false, file_path);
            }
            catch
            {
                return false;
            }
        }
        public static bool save(Image img, bool png, string file_path)
        {
            try
            {
                return save(image_to_bitmap(img), img.Size, false, false, png, file_path);
            }
            catch
            {
                return false;
            }
        }

        //parse
        public static Bitmap image_to_bitmap(Image img)
        {
            // A non-Bitmap Image makes this cast throw InvalidCastException.
            if (img == null) return null;
            else return (Bitmap)img;
        }

        public static Image bitmap_to_image(Bitmap bmp)
        {
            // Only widens the type; the same object is returned.
            if (bmp == null) return null;
            else return bmp;
        }

        public static Bitmap byte_to_bitmap(byte[] data)
        {
            if (data == null) return null;
            else
            {
                // Bytes that cannot be decoded make the Bitmap constructor throw, and the catch
                // returns null.
                try
                {
                    MemoryStream ms = new MemoryStream(data);
                    // The decoded image is copied, so the returned Bitmap does not depend on the
                    // stream that is closed straight after.
                    Bitmap source = new Bitmap(ms);
                    Bitmap bitmap = new Bitmap(source);
                    source.Dispose();
                    ms.Close();
                    return bitmap;
                }
                catch
                {
                    return null;
                }
            }
        }

        public static Bitmap byte_to_bitmap(byte[] data, Size size, bool autosize, bool autosize_in)
        {
            return byte_to_bitmap(data, size, autosize, autosize_in, false);

        }
        public static Bitmap byte_to_bitmap(byte[] data, Size size, bool autosize, bool autosize_in, bool png)
        {
            if (data == null) return null;
            else
            {
                try
                {
                    MemoryStream ms = new MemoryStream(data);
                    Bitmap bitmap = new Bitmap(ms);
                    ms.Close();
                    // resize_bitmap re-encodes the decoded image and decodes a fresh copy, so with
                    // png false the result has been through JPEG compression.
                    return resize_bitmap(bitmap, size, autosize, autosize_in, png);
                }
                catch
                {
                    return null;
                }
            }
        }
        
        public static Image byte_to_image(byte[] data)
        {
            if (data == null) return null;
            else
            {
                try
                {
                    // ImageConverter decodes the bytes into an Image; bytes it cannot read throw
                    // and give null.
                    ImageConverter converter = new ImageConverter();
                    return (Image)converter.ConvertFrom(data);
                }
                catch
                {
                    return null;
                }
            }
        }
        public static Image byte_to_image(byte[] data, Size size, bool autosize, bool autosize_in)
        {
            return byte_to_image(data, size, autosize, autosize_in, false);
        }
        public static Image byte_to_image(byte[] data, Size size, bool autosize, bool autosize_in, bool png)
        {
            if (data == null) return null;
            else
            {
                try
                {
                    MemoryStream ms = new MemoryStream(data);
                    Image image = new Bitmap(ms);
                    ms.Close();
                    // Same path as the sized byte_to_bitmap; the result is a Bitmap typed as
                    // Image.
                    return resize_image(image,size,autosize,autosize_in,png);
                }
                catch
                {
                    return null;
                }
            }
        }

        //resize        
        private static byte[] resize_byte_basic(Bitmap bmp, Size size, bool autosize, bool autosize_in, bool png)
        {
            // Picks the output size, scales into a new Bitmap and encodes it. autosize false
            // stretches to size exactly; otherwise the aspect ratio is kept and autosize_in
            // chooses fitting inside size or covering it. Any exception, such as from a null bmp
            // or a zero-sized result, returns null.
            try
            {
                Size org_size = bmp.Size;
                Size dest_size = size;
                // The signs of offset pick the branch: both negative means shrinking on both axes,
                // both positive means growing, and anything else falls to the last branch.
                Size offset = dest_size - org_size;
                Size mod_size = new Size(0, 0);
                double rate = 0;

                if (!autosize)
                {
                    // Stretching: size is used as given, so the aspect ratio can change.
                    mod_size = size;
                }
                else if (offset.Width == 0 && offset.Height == 0)
                {
                    mod_size = size;
                }
                else if (offset.Width < 0 && offset.Height < 0)
                {
                    // To fit, the larger shrink ratio is used. Example: 800x600 into 400x400 gives
                    // 1.5 for height and 2.0 for width, so width's 2.0 wins and the result is
                    // 400x300.
                    if (autosize_in)
                    {
                        if ((double)org_size.Height / dest_size.Height >= (double)org_size.Width / dest_size.Width)
                        {
                            rate = (double)org_size.Height / dest_size.Height;
                            mod_size = new Size((int)(org_size.Width / rate), (int)(org_size.Height / rate));
                        }
                        else
                        {
                            rate = (double)org_size.Width / dest_size.Width;
                            mod_size = new Size((int)(org_size.Width / rate), (int)(org_size.Height / rate));
                        }
                    }
                    else
                    {
                        // Without autosize_in, the side with the smaller relative cut is used, so
                        // the result covers size and may overflow it on the other side.
                        if ((double)org_size.Height / dest_size.Height <= (double)org_size.Width / dest_size.Width)
                        {
                            // For the same 800x600 into 400x400, height's 1.5 is used and the
                            // result is 533x400, the width truncated by the int cast.
                            rate = (double)org_size.Height / dest_size.Height;
                            mod_size = new Size((int)(org_size.Width / rate), (int)(org_size.Height / rate));
                        }
                        else
                        {
                            rate = (double)org_size.Width / dest_size.Width;
                            mod_size = new Size((int)(org_size.Width / rate), (int)(org_size.Height / rate));
                        }
                    }
                }
                else if (offset.Width > 0 && offset.Height > 0)
                {
                    // Growing uses dest/org, so fitting takes the smaller scale. Example: 100x50
                    // into 300x300 gives 6 for height and 3 for width; 3 is used and the result is
                    // 300x150.
                    if (autosize_in)
                    {
                        if ((double)dest_size.Height / org_size.Height <= (double)dest_size.Width / org_size.Width)
                        {
                            rate = (double)dest_size.Height / org_size.Height;
                            mod_size = new Size((int)(org_size.Width * rate), (int)(org_size.Height * rate));
                        }
                        else
                        {
                            rate = (double)dest_size.Width / org_size.Width;
                            mod_size = new Size((int)(org_size.Width * rate), (int)(org_size.Height * rate));
                        }
                    }
                    else
                    {
                        // Covering takes the larger scale: for the same 100x50 into 300x300, 6 is
                        // used and the result is 600x300.
                        if ((double)dest_size.Height / org_size.Height >= (double)dest_size.Width / org_size.Width)
                        {
                            rate = (double)dest_size.Height / org_size.Height;
                            mod_size = new Size((int)(org_size.Width * rate), (int)(org_size.Height * rate));
                        }
                        else
                        {
                            rate = (double)dest_size.Width / org_size.Width;
                            mod_size = new Size((int)(org_size.Width * rate), (int)(org_size.Height * rate));
                        }
                    }
                }
                else
                {
                    // Equal offsets on one side and mixed signs land here. The image is scaled by
                    // the larger relative cut to fit, or the smaller one to cover.
                    double rate_w = (double)org_size.Width / dest_size.Width;
                    double rate_h = (double)org_size.Height / dest_size.Height;
                    // Example: 800x200 into 400x400 gives rate_w 2 and rate_h 0.5; fitting divides
                    // by 2 for 400x100, covering divides by 0.5 for 1600x400.
                    rate = autosize_in ? Math.Max(rate_w, rate_h) : Math.Min(rate_w, rate_h);
                    mod_size = new Size((int)(org_size.Width / rate), (int)(org_size.Height / rate));
                }

                MemoryStream ms = new MemoryStream();


                // This rebinds only the local parameter, so the caller's Bitmap is left unchanged
                // and the new scaled Bitmap is what gets encoded.
                bmp = new Bitmap(bmp, mod_size);
               

                // png false always means JPEG, even for a PNG, GIF or BMP source, and JPEG keeps
                // no transparency.
                if (png) bmp.Save(ms, ImageFormat.Png);
                else bmp.Save(ms, ImageFormat.Jpeg);

                // ToArray copies the written bytes, so the array stays valid after the stream is
                // closed.
                byte[] data = ms.ToArray();
                ms.Close();

                return data;
            }
            catch
            {
                return null;
            }
        }

        public static byte[] resize_byte(Bitmap bmp, Size size, bool autosize, bool autosize_in, bool png)
        {
            return resize_byte_basic(bmp, size, autosize, autosize_in, png);
        }
        public static byte[] resize_byte(Bitmap bmp, Size size, bool autosize, bool autosize_in)
        {
            return resize_byte_basic(bmp, size, autosize, autosize_in, false);
        }
        public static byte[] resize_byte(Image img, Size size, bool autosize, bool autosize_in, bool png)
        {
            return resize_byte_basic((Bitmap)img, size, autosize, autosize_in, png);
        }
        public static byte[] resize_byte(Image img, Size size, bool autosize, bool autosize_in)
        {
            return resize_byte_basic((Bitmap)img, size, autosize, autosize_in, false);
        }
        public static byte[] resize_byte(byte[] data, Size size, bool autosize, bool autosize_in, bool png)
        {
            // byte_to_bitmap returns null on bad data, and resize_byte_basic then returns null as
            // well.
            return resize_byte_basic(byte_to_bitmap(data), size, autosize, autosize_in, png);
        }
        public static byte[] resize_byte(byte[] data, Size size, bool autosize, bool autosize_in)
        {
            return resize_byte_basic(byte_to_bitmap(data), size, autosize, autosize_in, false);
        }  

        public static Bitmap resize_bitmap(Bitmap bmp, Size size, bool autosize, bool autosize_in, bool png)
        {
            try
            {
                // A null from a failed resize makes the MemoryStream constructor throw, so the
                // catch returns null.
                byte[] data = resize_byte_basic(bmp, size, autosize, autosize_in, png);
                MemoryStream ms = new MemoryStream(data);
                // As in byte_to_bitmap, the decoded image is copied before the stream is closed.
                Bitmap source = new Bitmap(ms);
                Bitmap bitmap = new Bitmap(source);
                source.Dispose();
                ms.Close();
                return bitmap;
            }
            catch
            {
                return null;
            }
        }
        public static Bitmap resize_bitmap(Bitmap bmp, Size size, bool autosize, bool autosize_in)
        {
            return resize_bitmap(bmp, size, autosize, autosize_in, false);
        }
        public static Bitmap resize_bitmap(Image img, Size size, bool autosize, bool autosize_in, bool png)
        {
            return resize_bitmap((Bitmap)img, size, autosize, autosize_in, png);
        }
        public static Bitmap resize_bitmap(Image img, Size size, bool autosize, bool autosize_in)
        {
            return resize_bitmap((Bitmap)img, size,autosize,autosize_in, false);
        }
        public static Bitmap  resize_bitmap(byte[] data, Size size, bool autosize, bool autosize_in, bool png)
        {
            return resize_bitmap(byte_to_bitmap(data), size, autosize, autosize_in, png);
        }
        public static Bitmap resize_bitmap(byte[] data, Size size, bool autosize, bool autosize_in)
        {
            return resize_bitmap(byte_to_bitmap(data), size, autosize, autosize_in, false);
        }

        public static Image resize_image(Bitmap bmp, Size size, bool autosize, bool autosize_in, bool png)
        {
            // Each resize_image returns the Bitmap from resize_bitmap, typed as Image.
            return resize_bitmap(bmp, size, autosize, autosize_in, png);
        }
        public static Image resize_image(Bitmap bmp, Size size, bool autosize, bool autosize_in)
        {
            return resize_bitmap(bmp, size, autosize, autosize_in, false);
        }
        public static Image resize_image(Image img, Size size, bool autosize, bool autosize_in, bool png)
        {
            return resize_bitmap(img, size, autosize, autosize_in, png);
        }
        public static Image resize_image(Image img, Size size, bool autosize, bool autosize_in)
        {
            return resize_bitmap(img, size, autosize, autosize_in, false);
        }
        public static Image resize_image(byte[] data, Size size, bool autosize, bool autosize_in, bool png)
        {
            return resize_bitmap(data, size, autosize, autosize_in, png);
        }
        public static Image resize_image(byte[] data, Size size, bool autosize, bool autosize_in)
        {
            return resize_bitmap(data, size, autosize, autosize_in, false);
        }

        /// <summary>
        /// Returns org_size unchanged when both sizes match. Otherwise one factor from
        /// zMATH.value_to_percent, divided by 100, scales both sides: the smaller of the width and
        /// height factors when dest_size_in is true, the larger when it is false, and the width
        /// factor on a tie.
        /// </summary>
        public static Size image_offset(Size org_size, Size dest_size, bool dest_size_in)
        {
            Size size = new Size(0, 0);
            double org_to_rate_width = zMATH.value_to_percent(org_size.Width, dest_size.Width);
            double org_to_rate_height = zMATH.value_to_percent(org_size.Height, dest_size.Height);

            if (org_size == dest_size)
            {
                return org_size;
            }
            else
            {
                if (dest_size_in)
                {
                    if (org_to_rate_width < org_to_rate_height)
                    {
                        size.Width = (int)(org_size.Width * org_to_rate_width / 100);
                        size.Height = (int)(org_size.Height * org_to_rate_width / 100);
                    }
                    else if(org_to_rate_height <org_to_rate_width)
                    {
                        size.Width = (int)(org_size.Width * org_to_rate_height / 100);
                        size.Height = (int)(org_size.Height * org_to_rate_height / 100);
                    }
                    else
                    {
                        size.Width = (int)(org_size.Width * org_to_rate_width / 100);
                        size.Height = (int)(org_size.Height * org_to_rate_width / 100);
                    } 
                }
                else
                {
                    if (org_to_rate_width > org_to_rate_height)
                    {
                        size.Width = (int)(org_size.Width * org_to_rate_width / 100);
                        size.Height = (int)(org_size.Height * org_to_rate_width / 100);
                    }
                    else if (org_to_rate_height > org_to_rate_width)
                    {
                        size.Width = (int)(org_size.Width * org_to_rate_height / 100);
                        size.Height = (int)(org_size.Height * org_to_rate_height / 100);
                    }
                    else
                    {
                        size.Width = (int)(org_size.Width * org_to_rate_width / 100);
                        size.Height = (int)(org_size.Height * org_to_rate_width / 100);
                    }
                }

                // If either side truncates to 0, the result collapses to 0x0, so callers never get
                // a size with only one side zero.
                if (size.Width == 0 || size.Height == 0) return new Size(0, 0);
                else return size;
            }
        }

        public static Bitmap SetImgOpacity(Bitmap bmp, int Opacity)
        {
            // The cast back is valid because the Image overload always returns a new Bitmap.
            return (Bitmap)SetImgOpacity((Image)bmp, Opacity); 
        }
        public static Image SetImgOpacity(Image img, int Opacity)
        {
            // Opacity is a percentage: 50 gives 0.5, which the color matrix multiplies into each
            // pixel's alpha.
            float picOpacity = Opacity / 100f;

            // The source is drawn onto a new blank bitmap of the same size, so img itself is not
            // altered.
            Bitmap bmp = new Bitmap(img.Width, img.Height);
            Graphics graphics = Graphics.FromImage(bmp);
            // A new ColorMatrix is the identity, so setting Matrix33 changes only alpha.
            ColorMatrix cMatrix = new ColorMatrix();
            cMatrix.Matrix33 = picOpacity;
            ImageAttributes iAttributes = new ImageAttributes();
            iAttributes.SetColorMatrix(cMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            graphics.DrawImage(img, new Rectangle(0, 0, bmp.Width, bmp.Height),0, 0, img.Width, img.Height, GraphicsUnit.Pixel, iAttributes);
            graphics.Dispose();

            return bmp;
        }

        public static string Save_Dialog(string name)
        {
            return Save_Dialog(name, false, false);
        }
        public static string Save_Dialog(string name, bool png)
        {
            return Save_Dialog(name, false, png);
        }
        /// <summary>
        /// Asks the user for a save path. When date is true, the suggested name gets the current
        /// date as yyMMdd in parentheses. The filter offers .png or .jpeg to match png. Cancelling
        /// returns null. The dialog has no owner and blocks until it is closed.
        /// </summary>
        public static string Save_Dialog(string name, bool date, bool png)
        {
            SaveFileDialog dialog = new SaveFileDialog();

            dialog.FileName = date ? name + "(" + DateTime.Now.ToString("yyMMdd") + ")" : name;

            if (png) dialog.Filter = "Image File(*.png)|*.png";
            else dialog.Filter = "Image File(*.jpeg)|*.jpeg";


            if (dialog.ShowDialog() != DialogResult.OK) return null;
            else return dialog.FileName;
        }

        public static string Open_Dialog()
        {
            // Lets the user pick an existing image in any of the five formats; returns null when
            // cancelled.
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Filter = image_filter_eng;

            if (dialog.ShowDialog() != DialogResult.OK) return null;
            else return dialog.FileName;
        }

        /// <summary>
        /// Filter strings use description|patterns pairs. This one has a Korean label and one entry
        /// covering all five extensions; image_filter_kor1 has one entry per format.
        /// </summary>
        public static string image_filter_kor = "이미지파일|*.jpg;*.jpeg;*.png;*.gif;*.bmp";
        public static string image_filter_kor1 = "JPG파일(*.jpg)|*.jpg|JPEG파일(*.jpeg)|*.jpeg|PNG파일(*.png)|*.png|GIF파일(*.gif)|*.gif|Bitmap파일(*.bmp)|*.bmp";
        /// <summary>
        /// Used by Open_Dialog. It is a public, writable field, so changing it changes the filter
        /// of later dialogs.
        /// </summary>
        public static string image_filter_eng = "Image File|*.jpg;*.jpeg;*.png;*.gif;*.bmp";


        private static void ex1()
        {
            // Locks the static bmp's pixels as 16-bit RGB565 and copies the raw buffer into a
            // local array.
            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format16bppRgb565);
            Bitmap b = bmp.Clone(rect, System.Drawing.Imaging.PixelFormat.Format16bppRgb565);
            // Stride is the padded row length in bytes, so stride times height covers the whole
            // locked buffer.
            int bytes = bmpData.Stride * bmpData.Height;
            byte[] rgbValues = new byte[bytes];
            System.IntPtr ptr = bmpData.Scan0;

            Marshal.Copy(ptr, rgbValues, 0, bytes);
            bmp.UnlockBits(bmpData);
        }
    }
}
