using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace VidInfo {

	public static class Extensions {

		public class DisposableImageData : IDisposable {

			private readonly Bitmap _bitmap;
			private readonly BitmapData _data;

			public DisposableImageData (Bitmap bitmap, Rectangle rect, ImageLockMode flags, PixelFormat format) {
				_bitmap = bitmap;
				_data = bitmap.LockBits (rect, flags, format);
			}

			public IntPtr Scan0 { get { return (_data.Scan0); } }

			public int Stride { get { return (_data.Stride); } }

			public int Height { get { return (_data.Height); } }

			public void Dispose () {
				_bitmap.UnlockBits (_data);
			}

		}

		public static DisposableImageData LockBitsDisposable (this Bitmap bitmap, Rectangle rect, ImageLockMode flags, PixelFormat format) {
			return (new DisposableImageData (bitmap, rect, flags, format));
		}

	}
}
