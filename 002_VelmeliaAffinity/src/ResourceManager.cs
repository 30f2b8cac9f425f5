using System;
using System.IO;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Velmelia.Affinity
{
	/// <summary>
	/// Reads images that an assembly embeds under their own file name (the embedded resource's
	/// logical name, for example "Help.ico").
	/// </summary>
	public class ResourceManager
	{
		private readonly Assembly assembly;

		public ResourceManager(Assembly assembly)
		{
			this.assembly = assembly;
		}

		/// <summary>
		/// The image's first frame. Throws when the assembly holds no resource of that name.
		/// </summary>
		public BitmapSource GetBitmapSource(string name)
		{
			return Decode(name).Frames[0];
		}

		/// <summary>
		/// With a size, the icon's frame whose width is nearest to it; without one, the first
		/// frame, which keeps the whole icon so a window can pick its own sizes.
		/// </summary>
		public ImageSource GetIconSource(string name, int size = 0)
		{
			BitmapDecoder decoder = Decode(name);
			BitmapFrame best = decoder.Frames[0];
			if (size > 0)
			{
				foreach (BitmapFrame frame in decoder.Frames)
				{
					if (Math.Abs(frame.PixelWidth - size) < Math.Abs(best.PixelWidth - size))
						best = frame;
				}
			}
			return best;
		}

		private BitmapDecoder Decode(string name)
		{
			Stream stream = assembly.GetManifestResourceStream(name);
			if (stream == null)
				throw new ArgumentException(string.Format("{0} holds no resource {1}", assembly.GetName().Name, name), nameof(name));

			using (stream)
			{
				// OnLoad reads the whole stream now, so it can be closed here.
				BitmapDecoder decoder = BitmapDecoder.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
				foreach (BitmapFrame frame in decoder.Frames)
					frame.Freeze();
				return decoder;
			}
		}
	}
}
