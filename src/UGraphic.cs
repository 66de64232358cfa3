namespace Pair_ELNERO
{
    public class UGraphic
    {

        private System.Drawing.Bitmap bmp_off;
        private System.Drawing.Graphics gx_off;

        private System.Drawing.Imaging.ImageAttributes img_attr;

        public UGraphic()
        {
            img_attr = new System.Drawing.Imaging.ImageAttributes();
        }

        public UGraphic(int width, int height)
        {
            bmp_off = new System.Drawing.Bitmap(width, height);
            gx_off = System.Drawing.Graphics.FromImage(bmp_off);

            img_attr = new System.Drawing.Imaging.ImageAttributes();
        }

        public void draw_image(System.Drawing.Image image, int x, int y)
        {
            gx_off.DrawImage(image, x, y);
        }

          /// <summary>
          /// 实现图片伸缩
          /// </summary>
          /// <param name="image">Image</param>
          /// <param name="x">int</param>
          /// <param name="y">int</param>
          /// <param name="w">int</param>
          /// <param name="h">int</param>
        public void draw_image(System.Drawing.Image image, int x, int y, int w, int h)
        {
            gx_off.DrawImage(image,
                new System.Drawing.Rectangle(x,y,
                                             w,h),
                new System.Drawing.Rectangle(0, 0, w, h),
                System.Drawing.GraphicsUnit.Pixel);
        }


        /// <summary>
        /// 实现图片局部伸缩, 合并出一张图片
        /// </summary>
        /// <param name="image">Image</param>
        /// <param name="x">int</param>
        /// <param name="y">int</param>
        /// <param name="w">int</param>
        /// <param name="h">int</param>
        public void draw_image_embedded(System.Drawing.Image image, int x, int y, int w, int h)
        {
            gx_off.DrawImage(image,
                new System.Drawing.Rectangle(x, y,
                                             w, h),
                new System.Drawing.Rectangle(x, y, w, h),
                System.Drawing.GraphicsUnit.Pixel);

        }

        /// <summary>
        ///  实现图片彩色过滤(默认透明色为图片左上角上色块)
        /// </summary>
        /// <param name="image">Image</param>
        /// <param name="x">int</param>
        /// <param name="y">int</param>
        public void draw_image_ts(System.Drawing.Image image, int x, int y)
        {

            System.Drawing.Bitmap img_org = new System.Drawing.Bitmap(image);

            img_attr.SetColorKey(img_org.GetPixel(0, 0), img_org.GetPixel(0, 0));
            img_org.Dispose();

            gx_off.DrawImage(
                image,  //被提取的图片
                new System.Drawing.Rectangle(x, y,
                                             image.Width,
                                             image.Height),  //弹出合理范围
                 0,  // 原始图片的x轴定位点
                 0,  // 原始图片的y轴定位点

                 image.Width,  // 原始图片的宽度
                 image.Height,  // 原始图片的高度

                 System.Drawing.GraphicsUnit.Pixel, // 图片拉伸显示形式
                 img_attr);
        }



		/// <summary>
        ///  实现图片彩色过滤(默认透明色为图片左上角上色块)
        /// </summary>
        /// <param name="image">Image</param>
        /// <param name="x">int</param>
        /// <param name="y">int</param>
		/// <param name="w">int</param> 
		/// <param name="h">int</param> 
        public void draw_image_ts(System.Drawing.Image image, int x, int y, int w, int h)
        {

            System.Drawing.Bitmap img_org = new System.Drawing.Bitmap(image);

            img_attr.SetColorKey(img_org.GetPixel(0, 0), img_org.GetPixel(0, 0));
            img_org.Dispose();

            gx_off.DrawImage(
                image,  //被提取的图片
                new System.Drawing.Rectangle(x, y,
                                             w,h),  //弹出合理范围
                 0,  // 原始图片的x轴定位点
                 0,  // 原始图片的y轴定位点

                 w,  // 原始图片的宽度
                 h,  // 原始图片的高度

                 System.Drawing.GraphicsUnit.Pixel, // 图片拉伸显示形式
                 img_attr);
        }




		/// <summary>
        ///  实现图片彩色过滤
        /// </summary>
        /// <param name="image">Image</param>
        /// <param name="x">int</param>
        /// <param name="y">int</param>
		/// <param name="w">int</param> 
		/// <param name="h">int</param> 
		/// <param name="tsx">int</param> 
		/// <param name="tsy">int</param> 
        public void draw_image_ts(System.Drawing.Image image, int x, int y, int w, int h, int tsx, int tsy)
        {

            System.Drawing.Bitmap img_org = new System.Drawing.Bitmap(image);

            img_attr.SetColorKey(img_org.GetPixel(tsx, tsy), img_org.GetPixel(tsx, tsy));
            img_org.Dispose();

            gx_off.DrawImage(
                image,  //被提取的图片
                new System.Drawing.Rectangle(x, y,
                                             w,h),  //弹出合理范围
                 0,  // 原始图片的x轴定位点
                 0,  // 原始图片的y轴定位点

                 w,  // 原始图片的宽度
                 h,  // 原始图片的高度

                 System.Drawing.GraphicsUnit.Pixel, // 图片拉伸显示形式
                 img_attr);
        }



        /// <summary>
        /// 部分绘图
        /// </summary>
        /// <param name="image">Image</param>
        /// <param name="x">int</param>
        /// <param name="y">int</param>
        /// <param name="w">int</param>
        /// <param name="h">int</param>
        public void draw_imagepixel(System.Drawing.Image image, int x, int y, int w, int h)
        {
            System.Drawing.Bitmap img_org = new System.Drawing.Bitmap(image);
            System.Drawing.Bitmap img_dest = new System.Drawing.Bitmap(w, h);

            int x1 = x;
            int x2 = x + w - 1;
            int y1 = y;
            int y2 = y + h - 1;

            int xloop = 0;
            int yloop = 0;

            for (int i = x1; i <= x2; i++)
            {
                yloop = 0;
                for (int j = y1; j <= y2; j++)
                {
                    img_dest.SetPixel(xloop, yloop, img_org.GetPixel(i, j));
                    yloop++;
                }
                xloop++;
            }

            gx_off.DrawImage(image,
                new System.Drawing.Rectangle(x,y,
                                             w, h),  //弹出合理范围
                new System.Drawing.Rectangle(x, y, w , h),
                System.Drawing.GraphicsUnit.Pixel);

            img_org.Dispose();
            img_dest.Dispose();

        }

        public void draw_rectangle(int x1, int y1, int x2, int y2, System.Drawing.Color color)
        {
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(color);
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(x1,y1,x2,y2);
            gx_off.FillRectangle(brush, rect);
            brush.Dispose();
        }

        /// <summary>
        /// 字符串输出
        /// </summary>
        /// <param name="mes">字符串</param>
        /// <param name="color">颜色</param>
        /// <param name="x">X轴开始</param>
        /// <param name="y">Y轴开始</param>
        /// <param name="w">宽度间距</param>
        /// <param name="h">高度间距</param>
        public void draw_string(string mes, System.Drawing.Color color, int x, int y, int w, int h)
        {
           System.Drawing.Font font = new System.Drawing.Font(
              System.Drawing.FontFamily.GenericSansSerif,
              9.0F, System.Drawing.FontStyle.Regular);

           System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(color);
           gx_off.DrawString(mes, font, brush,
              new System.Drawing.Rectangle(x, y,
                                           w,h));
            font.Dispose();
            brush.Dispose();
        }


        public System.Drawing.Bitmap bmp_off_get()
        {
            return bmp_off;
        }

        public void dispose()
        {
            gx_off.Dispose();
            bmp_off.Dispose();
        }





    }
}
