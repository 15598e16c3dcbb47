using System.Drawing;

namespace MivoZa {
    public static class Utils {
        /// <summary>
        /// Returns a new bitmap of the given size with the image drawn stretched over it.
        /// </summary>
        public static Image ResizeImage( Image image, int width, int height ) {
            Bitmap bitmap = new Bitmap( width, height );
            using( Graphics g = Graphics.FromImage( bitmap ) ) {
                g.DrawImage( image, 0, 0, width, height );
            }
            return bitmap;
        }
    }
}
