using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace BrariVan.Utility.Common
{
	/// <summary>
	/// String helpers used by the business objects.
	/// </summary>
	public static class StringUtility
	{
		/// <summary>
		/// The start and end of a symbol, as in a template's tokens.
		/// </summary>
		private const string SymbolStart = "{";
		private const string SymbolEnd = "}";

		/// <summary>
		/// Compresses text (UTF-8, gzip) into a base-64 string.
		/// </summary>
		public static string CompressText(string text)
		{
			using (MemoryStream output = new MemoryStream())
			{
				using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
				{
					byte[] bytes = Encoding.UTF8.GetBytes(text);
					zip.Write(bytes, 0, bytes.Length);
				}
				return Convert.ToBase64String(output.ToArray());
			}
		}

		/// <summary>
		/// Gives back the text of <see cref="CompressText"/>; throws a FormatException or an
		/// InvalidDataException on text that is not compressed.
		/// </summary>
		public static string DecompressText(string compressedText)
		{
			using (MemoryStream input = new MemoryStream(Convert.FromBase64String(compressedText)))
			using (GZipStream zip = new GZipStream(input, CompressionMode.Decompress))
			using (StreamReader reader = new StreamReader(zip, Encoding.UTF8))
			{
				return reader.ReadToEnd();
			}
		}

		/// <summary>
		/// The items of a collection separated by commas.
		/// </summary>
		public static string StringFromCollection<T>(IEnumerable<T> collection)
		{
			return string.Join(",", collection);
		}

		/// <summary>
		/// The symbol that stands for a name, e.g. {Requestor}.
		/// </summary>
		public static string CreateSymbolFromName(string name)
		{
			return SymbolStart + name + SymbolEnd;
		}
	}
}
