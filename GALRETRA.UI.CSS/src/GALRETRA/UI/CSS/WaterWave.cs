namespace GALRETRA.UI.CSS.Utilitys
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Runtime.InteropServices;
	using System.Threading;

	/// <summary>
	/// Ripples the bitmap in place: a drop falls at a random spot now and then, the waves spread
	/// and die down, and every frame redraws the bitmap from its original pixels shifted by the
	/// slope of the water. Runs on a timer from construction on.
	/// </summary>
	public class WaterWave
	{
		private const int Interval = 40;
		private readonly Bitmap bitmap;
		private readonly int height;
		private readonly int[] original;
		private readonly Random random = new Random();
		private readonly Timer timer;
		private readonly int width;
		private short[] current;
		private short[] previous;

		public WaterWave(Bitmap bitmap)
		{
			this.bitmap = bitmap;
			width = bitmap.Width;
			height = bitmap.Height;
			original = ReadPixels();
			current = new short[width * height];
			previous = new short[width * height];
			timer = new Timer(state =>
			{
				// A frame still running when the next tick comes makes that tick skip.
				if (Monitor.TryEnter(timer))
				{
					try
					{
						Step();
					}
					finally
					{
						Monitor.Exit(timer);
					}
				}
			}, null, Interval, Interval);
		}

		/// <summary>
		/// Drops a stone: lowers the water in a small disc around (x, y).
		/// </summary>
		private void Drop(int x, int y, int radius = 3, short depth = 512)
		{
			for (int j = Math.Max(1, y - radius); j < Math.Min(height - 1, y + radius); j++)
			{
				for (int i = Math.Max(1, x - radius); i < Math.Min(width - 1, x + radius); i++)
				{
					if ((i - x) * (i - x) + (j - y) * (j - y) <= radius * radius)
					{
						current[j * width + i] = depth;
					}
				}
			}
		}

		private int[] ReadPixels()
		{
			var pixels = new int[width * height];
			var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			try
			{
				Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
			}
			finally
			{
				bitmap.UnlockBits(data);
			}
			return pixels;
		}

		private void Step()
		{
			if (width < 3 || height < 3)
			{
				return;
			}
			if (random.Next(10) == 0)
			{
				Drop(random.Next(1, width - 1), random.Next(1, height - 1));
			}
			// Each cell takes the mean of its neighbours minus its last height, then loses 1/32.
			for (int y = 1; y < height - 1; y++)
			{
				for (int x = 1; x < width - 1; x++)
				{
					int i = y * width + x;
					int value = ((current[i - 1] + current[i + 1] + current[i - width] + current[i + width]) >> 1) - previous[i];
					previous[i] = (short)(value - (value >> 5));
				}
			}
			var swap = current;
			current = previous;
			previous = swap;

			var pixels = new int[width * height];
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					int i = y * width + x;
					int dx = x > 0 && x < width - 1 ? (current[i - 1] - current[i + 1]) >> 3 : 0;
					int dy = y > 0 && y < height - 1 ? (current[i - width] - current[i + width]) >> 3 : 0;
					int sx = Math.Min(width - 1, Math.Max(0, x + dx));
					int sy = Math.Min(height - 1, Math.Max(0, y + dy));
					pixels[i] = original[sy * width + sx];
				}
			}
			try
			{
				lock (bitmap)
				{
					var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
					try
					{
						Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
					}
					finally
					{
						bitmap.UnlockBits(data);
					}
				}
			}
			catch (InvalidOperationException)
			{
				// The bitmap is being drawn elsewhere; this frame is skipped.
			}
		}
	}
}
