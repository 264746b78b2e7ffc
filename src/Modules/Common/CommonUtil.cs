/*
 * Static helpers: one copies a rectangle out of a larger bitmap into a new bitmap, and the others
 * turn seconds into a millisecond timer interval.
 */
using ScoreLibrary;
using System.Drawing;

namespace MockExamClient.Modules.Common
{
    public class CommonUtil
    {
        #region 取得大图中的部分图片
        /// <summary>
        /// 取得大图中的部分图片
        /// </summary>
        /// <param name="sourceBitmap">大图</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="offsetX">横坐标</param>
        /// <param name="offsetY">纵坐标</param>
        /// <returns>不为空则为小图</returns>
        public static Bitmap GetPartOfImage(Bitmap sourceBitmap, int width, int height, int offsetX, int offsetY)
        {
            // The caller owns the returned bitmap and must dispose it. Any part of the rectangle
            // lying outside the source stays unpainted in the new image.
            Bitmap targetBitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(targetBitmap))
            {
                Rectangle destRectangle = new Rectangle(0, 0, width, height);
                Rectangle sourceRectangle = new Rectangle(offsetX, offsetY, width, height);
                g.DrawImage(sourceBitmap, destRectangle, sourceRectangle, GraphicsUnit.Pixel);
            }

            return targetBitmap;
        }

        #endregion

        #region 时间换算
        public static int SecondToMillisecond(int second)
        {
            return second * 1000;
        }
        public static int GetTimerInterval(int second)
        {
            int durationMillisecond = SecondToMillisecond(second);
            // Zero becomes 1 so a zero duration still yields a positive interval: 3 gives 3000 and
            // 0 gives 1. Negative input stays negative, and inputs above 2147483 seconds overflow
            // int.
            durationMillisecond = durationMillisecond == 0 ? 1 : durationMillisecond;
            return durationMillisecond;
        }
        #endregion
    }
}
