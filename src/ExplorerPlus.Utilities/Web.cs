using System;
using System.Drawing;
using System.Net;
using System.IO;

namespace ExplorerPlus.Utilities
{
	public static class Web
	{
		public static string SaveImageToDisk(string url, string path)
		{
			if (Directory.Exists(path)) {
				// The file name is taken from the last segment of the address or path, so two
				// sources sharing a name resolve to the same file.
				string destinationFile = Path.Combine(path, Path.GetFileName(url));

				// An existing file is never overwritten or re-downloaded; its path is still
				// returned.
				if (!File.Exists(destinationFile)) {

					// Get image
					using (Image image = GetImage(url)) {
						// Save image to disk, through a managed stream so that the path is mapped as
						// the other file calls map it
						using (Stream file = File.Create(destinationFile)) {
							image.Save(file, image.RawFormat);
						}
					}
				}

				return destinationFile;
			}

			// Empty result means the folder does not exist and nothing was fetched.
			return string.Empty;
		}

		/// <summary>
		/// The image reads from a copy in memory, as an image needs its stream for as long as it
		/// lives.
		/// </summary>
		public static Image GetImage(string url)
		{
			Uri uri = CalculateUri(url);
			MemoryStream copy = new MemoryStream();

			if (uri.IsFile) {
				using (StreamReader sr = new StreamReader(uri.LocalPath)) {
					sr.BaseStream.CopyTo(copy);
					return Image.FromStream(copy);
				}
			}

			using (WebClient wc = new WebClient()) {
				using (Stream webRead = wc.OpenRead(uri)) {
					webRead.CopyTo(copy);
					return Image.FromStream(copy);
				}
			}
		}

		public static Uri CalculateUri(string path)
		{
			try {
				return new Uri(path);
			} catch (UriFormatException) {
				// Text that is not a valid absolute URI is treated as a path relative to the
				// current directory.
				path = Path.GetFullPath(path);
				return new Uri(path);
			}
		}
	}
}
