using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Dictionary of images used by the map
	/// </summary>
	public class ImagesDictionary : Dictionary <string, Image>, IDisposable
	{
		/// <summary>
		/// Releases the unmanaged resources used by all <see cref="Image" /> objects 
		/// in the <see cref="ImagesDictionary"/>
		/// </summary>
		public void Dispose()
		{
			// Disposes the images but leaves the entries in place; Clear removes them afterwards.
			foreach(System.Collections.Generic.KeyValuePair <string, Image> kvp in this)
			{
				if (kvp.Value != null)
					kvp.Value.Dispose();
			}
		}

		/// <summary>
		/// Returns the <see cref="Image" /> associated to the provided identifier
		/// </summary>
		/// <param name="name">Identifier to look for. It can be a name without any file extension or a file path</param>
		/// <param name="dispose">Flag that indicates if the <see cref="Image" /> has to be disposed or not</param>
		/// <returns>A <see cref="Image" />, otherwise null</returns>
		internal Image GetImage(string name, out bool dispose)
		{
			dispose = false;
			Image image;
			// Images not in the dictionary are loaded from disk, and the caller owns them and must
			// dispose them when dispose is true.
			if (!this.TryGetValue(name, out image))
			{
				// A name with a directory part is tried first as a full path, then by its file
				// name alone in the images folder.
				string path = Path.GetDirectoryName(name);
				if (!string.IsNullOrEmpty(path))
				{
					if (File.Exists(name))
					{	
						dispose = true;
						return Image.FromFile(name);
					}
					name = Path.GetFileName(name);
				}

				path = Path.Combine(Globals.Preferences.ImagesPath, name);
				if (File.Exists(path))
				{
					dispose = true;
					return Image.FromFile(path);
				}

				// Returns null with dispose false when the image is found neither in the
				// dictionary nor on disk.
				return null;
			}
			return image;
		}

		/// <summary>
		/// Removes all images from the <see cref="ImagesDictionary" />
		/// </summary>
		new public void Clear()
		{
			// Images are disposed before the entries are dropped so no undisposed image is lost.
			Dispose();
			base.Clear();
		}
	}

}
