using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace gupr
{
    public static class ImageUtilities
    {
        private static Dictionary<string, ImageCodecInfo> encoders = null;

        /// <summary>
        /// Built on first use. Keys are lower-cased MIME types, so lookups must lower-case too, as
        /// GetEncoderInfo does.
        /// </summary>
        public static Dictionary<string, ImageCodecInfo> Encoders
        {
            //get accessor that creates the dictionary on demand
            get
            {
                //if the quick lookup isn't initialised, initialise it
                if (encoders == null)
                {
                    encoders = new Dictionary<string, ImageCodecInfo>();
                }

                //if there are no codecs, try loading them
                if (encoders.Count == 0)
                    //get all the codecs
                    foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
                    {
                        //add each codec to the quick lookup
                        encoders.Add(codec.MimeType.ToLower(), codec);
                    }

                //return the lookup
                return encoders;
            }
        }

/// <summary>
/// Watermarks a copyright Text on a phisical photo
/// </summary>
public static void WatermarkText(string Copyright, Graphics grPhoto, string fontName,
    int phWidth, int phHeight, HorizontalAlign ha, VerticalAlign va, Color color, int transparency, bool BlackShadow)
{
    // Sizes are tried largest first, and the first whose measured width is under a third of
    // phWidth is kept. If none fits, the loop ends on 4, the last size tried.
    int[] sizes = new int[] { 256, 128, 96, 64, 48, 32, 24, 16, 14, 12, 10, 8, 6, 4 };

    Font crFont = null;
    SizeF crSize = new SizeF();
    
    //
    // Find the max fontsize that fits to image width...
    // Fontsize will be the max dim shared among 256, 128, 96, 64, 48, 32,
    // 24, 16, 14, 12, 10, 8, 6, 4 
    //
    for (int i = 0; i < sizes.Length; i++)
    {                
        crFont = new Font(fontName, sizes[i], FontStyle.Bold);
        crSize = grPhoto.MeasureString(Copyright, crFont);
        // For example, a 1200 px wide photo needs text narrower than 400 px.
        if (crSize.Width < phWidth / 3)
            break;
    }
    //
    // Set the text start pos
    //
    int yPixlesFromBottom = (int)(phHeight * .03);
    float yPos = 0.0f;

    // The margin is 3% of phHeight, and y is the top of the text box. For phHeight 1000 and text
    // 40 high, Bottom gives 950, so the text's middle sits 30 px above the lower edge. Top gives
    // 10, so its middle sits 30 px below the top edge.
    switch (va)
    {
        case VerticalAlign.Bottom:
            yPos = ((phHeight - yPixlesFromBottom) - (crSize.Height / 2));
            break;
        case VerticalAlign.Top:
            yPos = ((yPixlesFromBottom) - (crSize.Height / 2));
            break;
        case VerticalAlign.Center:
            yPos = (phHeight / 2) - (crSize.Height / 2);
            break;

    }

    float xPosFromLeft = 0.0f;
    StringFormat StrFormat = new StringFormat();

    // Center passes the middle of the photo with Center alignment, so the text spreads both ways
    // from it. Right computes the left edge from the measured width and leaves a phWidth/25
    // margin: width 1000 and text 300 gives x 660. Left has no margin.
    switch (ha)
    {
        case HorizontalAlign.Left:
            xPosFromLeft = 0;
            StrFormat.Alignment = StringAlignment.Near;
            break;
        case HorizontalAlign.Center:
            xPosFromLeft = phWidth / 2;
            StrFormat.Alignment = StringAlignment.Center;
            break;
        case HorizontalAlign.Right:
            xPosFromLeft = (phWidth - crSize.Width) - (phWidth / 25);
            StrFormat.Alignment = StringAlignment.Near;
            break;
    }

    //
    // Define Text rendering quality
    //
    grPhoto.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
    // These settings stay on the caller's Graphics after this method returns.
    grPhoto.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

    //
    // Creates a shadow for the Text
    // Define a brush for the text
    //
    SolidBrush semiTransBrush2;
    // The shadow uses half the main text's alpha. It is drawn first, offset by 2,2, so the main
    // text paints over it. transparency is an alpha for Color.FromArgb, which throws outside 0 to
    // 255; 200 gives a shadow alpha of 100.
    if (BlackShadow)
    {
        semiTransBrush2 = new SolidBrush(Color.FromArgb(transparency / 2, Color.Black));
    }
    else
    {
        semiTransBrush2 = new SolidBrush(Color.FromArgb(transparency / 2, color));       
    }

    //
    // Write the copyright Text shifted 2,2 pixel far from the other Text
    //
    grPhoto.DrawString(Copyright, crFont, semiTransBrush2, new PointF(xPosFromLeft + 2, yPos + 2), StrFormat);
   

    // 
    // Define a real brush for the Text
    //
    SolidBrush semiTransBrush = new SolidBrush(Color.FromArgb(transparency, color));

    //
    // Write the copyright real text
    //
    grPhoto.DrawString(Copyright, crFont, semiTransBrush, new PointF(xPosFromLeft, yPos), StrFormat);
}



        /// <summary>
        /// Resizes the specified image
        /// </summary>
        /// <param name="image"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            // Stretches to exactly width by height without keeping the aspect ratio, and both must
            // be positive. The caller owns the returned Bitmap and must dispose it.
            Bitmap thumbnail = new Bitmap(width, height);
                        
            using (Graphics graphic = Graphics.FromImage(thumbnail))
            {
                graphic.CompositingQuality = CompositingQuality.HighQuality;
                graphic.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphic.SmoothingMode = SmoothingMode.HighQuality;
                graphic.DrawImage(image, 0, 0, thumbnail.Width, thumbnail.Height);
            }

            return thumbnail;
        }

        /// <summary>
        /// Creates thumbnails from the image
        /// </summary>
        /// <param name="image"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Bitmap MakeThumbnailFromImage(Image image, int width, int height)
        {
            Bitmap thumbnail = new Bitmap(width, height);
            Rectangle rectangle = new Rectangle(0, 0, width - 1, height - 1);

            float imageRatio = (float)image.Width / (float)image.Height;
            float bmpRatio = (float)width / (float)height;


            using (Graphics graphic = Graphics.FromImage(thumbnail))
            {
                graphic.CompositingQuality = CompositingQuality.HighQuality;
                graphic.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphic.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphic.SmoothingMode = SmoothingMode.HighQuality;

                float aw, ah;

                // The side that is longer for the box's shape fills the box and the other keeps the
                // image's shape: 400x300 into 100x100 draws 100x75, centered at y 12.5, and into
                // 96x64 it draws 85x64. Areas outside the drawn image stay unpainted.
                if (imageRatio < bmpRatio)
                {
                    aw = height * imageRatio;
                    ah = height;
                }
                else
                {
                    aw = width;
                    ah = width / imageRatio;
                }
                graphic.DrawImage(image, width / 2 - aw / 2, height / 2 - ah / 2, aw, ah);
            }
            return thumbnail;
        }

        /// <summary>
        /// Saves a resized file
        /// </summary>
        /// <param name="path"></param>
        /// <param name="image"></param>
        /// <param name="quality"></param>
        public static void SaveJpeg(string path, Image image, int quality)
        {
            //error checking...quality values should be 0-100, 
            //with 100 being the highest quality
            if (quality < 0 || quality > 100)
            {
                string errorMessage = String.Format("Jpeg image quality must be between 0 and 100, with 100 being the highest quality.  A value of {0} was specified.", quality);
                throw new ArgumentOutOfRangeException(errorMessage);
            }
            //create an encoder parameter for the image quality
            EncoderParameter qualityParam = new EncoderParameter(Encoder.Quality, (long)quality);
            // Null when no JPEG encoder is installed.
            ImageCodecInfo  jpegCodec = GetEncoderInfo("image/jpeg");
            EncoderParameters encoderParams = new EncoderParameters(1);
            encoderParams.Param[0] = qualityParam;
            //save the image using the compression specified
            image.Save(path, jpegCodec, encoderParams);
        }

        /// <summary>
        /// Rotates the image
        /// </summary>
        /// <param name="image"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static Bitmap RotateImage(Image image, float angle)
        {
            // The output keeps the input's size, so for turns other than 0 or 180 the corners are
            // cut off and the uncovered area stays empty. Turning 400x300 by 90 loses 50 px at the
            // top and at the bottom. The input is not changed.
            Bitmap returnBitmap = new Bitmap(image.Width, image.Height);
            Graphics g = Graphics.FromImage(returnBitmap);
            //set the rotation point as the center into the matrix
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            // Translating, rotating, then translating back pivots the drawing around the image
            // center rather than the top-left corner.
            g.TranslateTransform(image.Width / 2f, image.Height / 2f);
            g.RotateTransform(angle);
            g.TranslateTransform(-image.Width / 2f, -image.Height / 2f);
            g.DrawImage(image, new Point(0, 0));
            g.Dispose();
            return returnBitmap;
        }   

        /// <summary>
        /// Rotates images using the EXIF information
        /// </summary>
        /// <param name="img"></param>
        /// <param name="imgF"></param>
        public static void PreRotateFromExif(Image img, ImageFile imgF)
        {
            // Any exception while reading the tag or rotating is swallowed, and the image stays as
            // it is at that point.
            try
            {
                string stOrientation = imgF.EXIF["Orientation"].ToString();
                RotateFromOrientation(img, imgF, stOrientation);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rotates from orientation EXIF tag
        /// </summary>
        /// <param name="img"></param>
        /// <param name="imgF"></param>
        /// <param name="Orientation"></param>
        public static void RotateFromOrientation(Image img, ImageFile imgF, string Orientation)
        {
            // Stays 1 (no change) when the text does not parse. Null converts to 0, which, like
            // any value outside 1 to 8, matches no case.
            int orientInt = 1;
            try
            {
                orientInt = Convert.ToInt16(Orientation);
            }
            catch
            {
                //Do this for a 0 value..
            }
            // The values are EXIF orientation codes. RotateFlip changes img in place, and for 5 to
            // 8 width and height swap. imgF.angle keeps only the user's turns.
            switch (orientInt)
            {
                case 1:
                    break;//No change
                case 2://Horizontal flip
                    img.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    break;
                case 3:
                    img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case 4:
                    img.RotateFlip(RotateFlipType.Rotate180FlipX);
                    break;
                case 5:
                    img.RotateFlip(RotateFlipType.Rotate90FlipX);
                    break;
                case 6:
                    img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
                case 7:
                    img.RotateFlip(RotateFlipType.Rotate270FlipX);
                    break;
                case 8:
                    img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
            }
        }

        /// <summary>
        /// Rotates by the photo's angle and flips it
        /// </summary>
        /// <param name="img"></param>
        /// <param name="Angle"></param>
        /// <param name="FlipX"></param>
        /// <param name="FlipY"></param>
        public static void RotateFromAngle(Image img, int Angle, bool FlipX, bool FlipY)
        {
            // RotateFlip handles only the exact quarter turns listed; 90 and -270 are the same
            // turn, as are 270 and -90. Flipping both axes equals a half turn, so each both-flips
            // branch adds 180: 90 with both flips becomes 270. At 0, FlipY alone uses
            // Rotate180FlipX, which is a vertical flip.
            switch (Angle)
            {
                case 0:
                    if (FlipX & FlipY)
                        img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    else if (FlipX)
                        img.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    else if (FlipY)
                        img.RotateFlip(RotateFlipType.Rotate180FlipX);
                    break;
                case 90:
                case -270:
                    if (FlipX & FlipY)
                        img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    else if (FlipX)
                        img.RotateFlip(RotateFlipType.Rotate90FlipX);
                    else if (FlipY)
                        img.RotateFlip(RotateFlipType.Rotate270FlipX);
                    else
                        img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
                case 180:
                case -180:
                    if (FlipX & FlipY)
                        img.RotateFlip(RotateFlipType.RotateNoneFlipNone);
                    else if (FlipX)
                        img.RotateFlip(RotateFlipType.Rotate180FlipX);
                    else if (FlipY)
                        img.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    else
                        img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case 270:
                case -90:
                    if (FlipX & FlipY)
                        img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    else if (FlipX)
                        img.RotateFlip(RotateFlipType.Rotate270FlipX);
                    else if (FlipY)
                        img.RotateFlip(RotateFlipType.Rotate90FlipX);
                    else
                        img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
                default:
                    // The turned copy replaces every pixel of img, its empty corners included.
                    using (Bitmap rotated = RotateImage(img, Angle))
                    using (Graphics g = Graphics.FromImage(img))
                    {
                        g.CompositingMode = CompositingMode.SourceCopy;
                        g.DrawImage(rotated, 0, 0, img.Width, img.Height);
                    }
                    if (FlipX & FlipY)
                        img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    else if (FlipX)
                        img.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    else if (FlipY)
                        img.RotateFlip(RotateFlipType.Rotate180FlipX);
                    break;
            }
        }

        /// <summary>
        /// Gets the encoder of the specified mime type
        /// </summary>
        /// <param name="mimeType"></param>
        /// <returns></returns>
        public static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            // Matches the lower-cased keys in Encoders. Returns null when no encoder has this
            // type, and a null mimeType throws here.
            mimeType = mimeType.ToLower();
            //set a default return value
            ImageCodecInfo encoder = null;

            //if the codec list contains the requested codec, retrieve it
            if (Encoders.ContainsKey(mimeType))
                encoder = Encoders[mimeType];
            return encoder;
        }
    }
}
