using System.Drawing;

namespace LorsaVo.MkvTitleEdit {
    static class Images {
        /// <summary>
        /// The 16x16 mark drawn on the row header of an edited row.
        /// </summary>
        public static Bitmap CreateDefaultBitmap() {
            var bitmap = new Bitmap(16, 16);
            using (var graphics = Graphics.FromImage(bitmap))
                graphics.FillEllipse(Brushes.OrangeRed, 4, 4, 8, 8);
            return bitmap;
        }
    }
}
