/*
 * Resizes and crops System.Drawing images to fixed aspect ratios and sizes, builds icon previews,
 * and loads images from files without keeping the file open. DealImage and the two-argument
 * DrawPreviewImage follow the same plan. If the source is smaller than the target in either
 * dimension they only centre-crop it to the target aspect ratio. Otherwise they scale it so one
 * side matches and centre-crop the other side. Every resize and crop goes through DrawNewImage,
 * which stretches a source rectangle onto a new bitmap. The class keeps no state beyond its two
 * size fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;

namespace Dallera.Product.GalteTiaTheme.Libraries
{
    public class ImageHelper
    {
        /// <summary>
        /// The target size for DealImage is 960 wide by 800 high, an aspect ratio of 1.2; the
        /// preview methods take their size from the caller instead.
        /// </summary>
        private int STD_HEIGHT = 800;
        private int STD_WIDTH = 960;
        public ImageHelper()
        { }

        /// <summary>
        /// 智能缩放并裁剪图片到标准尺寸比例
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public Image DealImage(Image image)
        {
            int width = image.Width;
            int height = image.Height;
            Image newImage = null;

            // When the image is smaller than 960x800 in either dimension there is no scaling, only
            // a centred crop to the 1.2 ratio, so the result can be smaller than the standard
            // size.
            if ((width < STD_WIDTH) || (height < STD_HEIGHT))//直接裁剪
            {
                // A ratio above 1.2 keeps the full height and trims both sides. Example: 600x300
                // has ratio 2, so newWidth = 300*1.2 = 360 and the crop starts at x = (600-360)/2
                // = 120, giving 360x300.
                if ((float)width / (float)height > (float)STD_WIDTH / (float)STD_HEIGHT)
                {
                    int newWidth = Convert.ToInt32(height * ((float)STD_WIDTH / (float)STD_HEIGHT));
                    Size newsize = new Size(newWidth, height);
                    // Passing the same size as both destination and draw area makes DrawNewImage
                    // copy pixels one to one, so this is a pure crop.
                    newImage = DrawNewImage(image, newsize, new Point((width - newWidth) / 2, 0), newsize);
                }
                else
                {
                    // A ratio of 1.2 or less keeps the full width and trims top and bottom
                    // equally. Example: 500x600 gives newHeight = 500*800/960 ≈ 417, starting at y
                    // = 183/2 = 91.
                    int newHeight = Convert.ToInt32(width * ((float)STD_HEIGHT / (float)STD_WIDTH));
                    Size newsize = new Size(width, newHeight);
                    newImage = DrawNewImage(image, newsize, new Point(0, (height - newHeight) / 2), newsize);
                }
            }
            else
            {
                //缩放后裁剪
                if ((float)width / (float)height > (float)STD_WIDTH / (float)STD_HEIGHT)//先按高度放缩，然后按宽度裁剪
                {
                    // Scales so the height becomes 800 while keeping the ratio. Example: 2000x1000
                    // scales to 1600x800, and the crop then keeps 960 columns starting at x =
                    // (1600-960)/2 = 320.
                    int newWidth = Convert.ToInt32(width * ((float)STD_HEIGHT / (float)height));
                    newImage = DrawNewImage(image, new Size(newWidth, STD_HEIGHT), new Point(0, 0), new Size(width, height));
                    // The crop width is computed from the scaled bitmap's actual height, so the
                    // crop matches what was drawn.
                    newWidth = Convert.ToInt32(newImage.Height * ((float)STD_WIDTH / (float)STD_HEIGHT));
                    Size newsize = new Size(newWidth, newImage.Height);
                    // The scaled intermediate is held in a second variable so it can be disposed
                    // after the crop has copied from it; disposing it earlier would leave the crop
                    // nothing to draw from.
                    Image scaled = newImage;
                    newImage = DrawNewImage(newImage, newsize, new Point((newImage.Width - newWidth) / 2, 0), newsize);
                    scaled.Dispose();
                }
                else//先按宽度缩放，然后按高度裁剪
                {
                    // Scales so the width becomes 960. Example: 1000x1500 gives newHeight = 1440,
                    // and the crop keeps 800 rows starting at y = (1440-800)/2 = 320.
                    int newHeight = Convert.ToInt32(height * ((float)STD_WIDTH / (float)width));
                    newImage = DrawNewImage(image, new Size(STD_WIDTH, newHeight), new Point(0, 0), new Size(width, height));
                    newHeight = Convert.ToInt32(newImage.Width * ((float)STD_HEIGHT / (float)STD_WIDTH));
                    Size newsize = new Size(newImage.Width, newHeight);
                    Image scaled = newImage;
                    newImage = DrawNewImage(newImage, newsize, new Point(0, (newImage.Height - newHeight) / 2), newsize);
                    scaled.Dispose();
                }
            }
            // Only intermediates are disposed; the caller's input image stays alive and the caller
            // owns the returned bitmap.
            return newImage;
        }

        /// <summary>
        /// 创建一张新图片
        /// </summary>
        /// <param name="SourceImage">原图片</param>
        /// <param name="DestSize">新图片的尺寸</param>
        /// <param name="StartPosition">原图片绘制的起始坐标</param>
        /// <param name="DrawArea">原图片绘制的区域</param>
        /// <returns></returns>
        public Image DrawNewImage(Image SourceImage, Size DestSize, Point StartPosition, Size DrawArea)
        {
            // Stretches the source rectangle at StartPosition, with size DrawArea, onto a new
            // bitmap of DestSize. Equal sizes give a crop, and a full-image DrawArea with a
            // different DestSize gives a resize. Exceptions are swallowed: the result is null if
            // the bitmap could not be created, or an unfinished bitmap if drawing failed.
            Image newImage = null;
            try
            {
                newImage = new Bitmap(DestSize.Width, DestSize.Height);
                using (Graphics g = Graphics.FromImage(newImage))
                {
                    // The canvas is cleared first so any pixels DrawImage does not paint come out
                    // white instead of the new bitmap's transparent default.
                    g.Clear(Color.White);//使用白色清除整个绘图面
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    //在画布 newImage 上绘制 原始图片 image 重新调整大小后的图像，目标图image 左上角坐标为0,0和右下角坐标为(width, height), 裁剪源的位置和大小.
                    g.DrawImage(SourceImage, new Rectangle(0, 0, DestSize.Width, DestSize.Height), new Rectangle(StartPosition.X, StartPosition.Y, DrawArea.Width, DrawArea.Height), System.Drawing.GraphicsUnit.Pixel);
                };
            }
            catch
            {
            }
            return newImage;
        }

        /// <summary>
        /// 创建一张新图片
        /// </summary>
        /// <param name="SourceImage">原图片</param>
        /// <param name="DestSize">新图片的尺寸</param>
        /// <param name="StartPosition">原图片绘制的起始坐标</param>
        /// <param name="DrawArea">原图片绘制的区域</param>
        /// <returns></returns>
        public Image DrawNewImage(Image SourceImage, Size DestSize, Point StartPosition, Size DrawArea,Color DrawBoardColor)
        {
            // Works like the white-background overload, except the canvas is cleared with
            // DrawBoardColor. The icon methods pass Color.Transparent so that unpainted areas stay
            // transparent in the PNG they save.
            Image newImage = null;
            try
            {
                newImage = new Bitmap(DestSize.Width, DestSize.Height);
                using (Graphics g = Graphics.FromImage(newImage))
                {
                    g.Clear(DrawBoardColor);//使用指定颜色清除整个绘图面
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    //在画布 newImage 上绘制 原始图片 image 重新调整大小后的图像，目标图image 左上角坐标为0,0和右下角坐标为(width, height), 裁剪源的位置和大小.
                    g.DrawImage(SourceImage, new Rectangle(0, 0, DestSize.Width, DestSize.Height), new Rectangle(StartPosition.X, StartPosition.Y, DrawArea.Width, DrawArea.Height), System.Drawing.GraphicsUnit.Pixel);
                };
            }
            catch
            {
            }
            return newImage;
        }

        /// <summary>
        /// 创建图像预览
        /// 该函数可创建出没有留白区域的预览图像;
        /// 使用默认的图像预览目标尺寸；
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public Image DrawPreviewImage(Image image)
        {
            // The default preview is 300 wide by 500 high.
            return this.DrawPreviewImage(image, new Size(300, 500));

        }

      


        /// <summary>
        /// 创建图像预览
        /// 该函数可创建出没有留白区域的预览图像.
        /// 使用传入的大小值进行图像的裁切和生成;
        /// </summary>
        /// <param name="image"></param>
        /// <param name="newSize">预览图尺寸 </param>        /// <returns></returns>
        public Image DrawPreviewImage(Image image, Size newSize)
        {
            Image newImage = null;


            int height = image.Height;
            int width = image.Width;
            int newWidth = newSize.Width;
            int newHeight = newSize.Height;
            // Unlike DealImage, this branch enlarges the centred crop to newSize afterwards, so
            // the preview ends up at the requested dimensions.
            if ((width < newWidth) || (height < newHeight))//直接裁剪
            {
                if ((float)width / (float)height > (float)newWidth / (float)newHeight)
                {
                    // Example: 200x200 into 300x500 has ratio 1, which exceeds 0.6, so tempWidth =
                    // 120 and the crop starts at x = 40. The 120x200 result is then enlarged to
                    // 300x500.
                    int tempWidth = Convert.ToInt32(height * ((float)newWidth / (float)newHeight));
                    Size newsize = new Size(tempWidth, height);
                    newImage = DrawNewImage(image, newsize, new Point((width - tempWidth) / 2, 0), newsize);
                }
                else
                {
                    int tempHeight = Convert.ToInt32(width * ((float)newHeight / (float)newWidth));
                    Size newsize = new Size(width, tempHeight);
                    newImage = DrawNewImage(image, newsize, new Point(0, (height - tempHeight) / 2), newsize);
                }

                // This uses the whole cropped bitmap as the draw area and newSize as the
                // destination, so the step only scales.
                newImage = DrawNewImage(newImage, new Size(newWidth, newHeight), new Point(0, 0), new Size(newImage.Width, newImage.Height), Color.White);
            }
            else
            {
                //如果图像大小正好相等，则直接返回。
                if ((width == newWidth)&&(height==newHeight))
                {
                    // Hands back the very Image object the caller passed in, not a copy, so
                    // disposing the input also disposes this result.
                    newImage = image;
                    return newImage;
                }


                //缩放后裁剪
                if ((float)width / (float)height > (float)newWidth / (float)newHeight)//先按高度放缩，然后按宽度裁剪
                {
                    // Scales so the height equals newHeight, then centre-crops the width. Example:
                    // 1000x500 into 300x500 gives tempWidth = 1000, then a 300-pixel crop starting
                    // at x = 350.
                    int tempWidth = Convert.ToInt32(width * ((float)newHeight / (float)height));
                    newImage = DrawNewImage(image, new Size(tempWidth, newHeight), new Point(0, 0), new Size(width, height));
                    tempWidth = Convert.ToInt32(newImage.Height * ((float)newWidth / (float)newHeight));
                    Size newsize = new Size(tempWidth, newImage.Height);
                    Image scaled = newImage;
                    newImage = DrawNewImage(newImage, newsize, new Point((newImage.Width - tempWidth) / 2, 0), newsize);
                    scaled.Dispose();
                }
                else//先按宽度缩放，然后按高度裁剪
                {
                    // Scales so the width equals newWidth, then centre-crops the height. Example:
                    // 600x1200 into 300x500 scales to 300x600 and keeps 500 rows from y = 50.
                    int tempHeight = Convert.ToInt32(height * ((float)newWidth / (float)width));

                    newImage = DrawNewImage(image, new Size(newWidth, tempHeight), new Point(0, 0), new Size(width, height));
                    tempHeight = Convert.ToInt32(newImage.Width * ((float)newHeight / (float)newWidth));
                    Size newsize = new Size(newImage.Width, tempHeight);
                    Image scaled = newImage;
                    newImage = DrawNewImage(newImage, newsize, new Point(0, (newImage.Height - tempHeight) / 2), newsize);
                    scaled.Dispose();
                }
            }
            return newImage;

            

        }

        /// <summary>
        ///  图标预览图
        /// </summary>
        /// <param name="icon"></param>
        /// <returns></returns>
        public Image DrawPreviewIcon(Image icon)
        {
            // Stretches the whole icon to 56x56 on a transparent canvas, ignoring its aspect
            // ratio. It then encodes the result as PNG in memory and decodes a new Image from
            // those bytes. On any exception it returns null and does not dispose the input icon.
            try
            {
                // Image.FromStream needs its stream open for the image's lifetime, so ms is not
                // closed here.
                MemoryStream ms = new MemoryStream();
                Image tempImage = this.DrawNewImage(icon, new Size(56, 56), new Point(0, 0), new Size(icon.Width, icon.Height), Color.Transparent);
                tempImage.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                Image newImage = Image.FromStream(ms);
                // The input icon is disposed once the new image is decoded, so callers must not
                // use the icon they passed in afterwards.
                icon.Dispose();
                return newImage;
            }
            catch
            {
                return null;
            }

        }


        public Image DrawPreviewIcon(Image icon,int new_width,int new_height)
        {
            // Same as the 56x56 version, but with a caller-chosen width and height. Each side is
            // stretched independently, so a ratio different from the icon's distorts it.
            try
            {
                // Image.FromStream needs its stream open for the image's lifetime, so ms is not
                // closed here.
                MemoryStream ms = new MemoryStream();
                Image tempImage = this.DrawNewImage(icon, new Size(new_width,new_height), new Point(0, 0), new Size(icon.Width, icon.Height), Color.Transparent);
                tempImage.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                Image newImage = Image.FromStream(ms);
                icon.Dispose();
                return newImage;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 在dpi的条件下绘制图像.div Control 的尺寸需要根据dpi的大小重新调整。
        /// </summary>
        /// <param name="icon"></param>
        /// <param name="newSize"></param>
        /// <returns></returns>
        public Image DrawPreviewIcon(Image icon, Size newSize)
        {
            // Same pipeline again, with the target given as a Size.
            try
            {
                // Image.FromStream needs its stream open for the image's lifetime, so ms is not
                // closed here.
                MemoryStream ms = new MemoryStream();
                Image tempImage = this.DrawNewImage(icon, newSize, new Point(0, 0), new Size(icon.Width, icon.Height), Color.Transparent);
                tempImage.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                Image newImage = Image.FromStream(ms);
                icon.Dispose();
                return newImage;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// 从文件中读取图片.该方法不绑定文件流到image中，
        /// 会将文件流先复制到内存流中再将内存流转化为image.
        /// 使用时释放文件流。
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public Image ReadImageFile(string filepath)
        {
            Image image = null;
            try
            {
                // A missing file returns null without logging. If opening or decoding throws, the
                // exception text goes to Log.WriteLog and null is returned.
                if (File.Exists(filepath))
                {
                    using (FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                    {
                        // The image is decoded from a memory copy so the file handle is released
                        // when the using block ends. The memory stream is not disposed because the
                        // image still reads from it.
                        MemoryStream ms = new MemoryStream();
                        fs.CopyTo(ms);
                        // CopyTo leaves the memory stream at its end, so it is rewound before
                        // decoding; otherwise the decoder would find no data.
                        ms.Position = 0;
                        image = Image.FromStream(ms);
                        fs.Flush();
                        fs.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.ToString());
            }
            return image;

        }

    }
}
