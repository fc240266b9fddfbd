using System;
using System.Buffers;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Exceptions;
using SharpVectors.Converters;
using SharpVectors.Renderers.Wpf;

namespace NorveVia.UI.Core.Services
{
	/// <summary>
	/// Provides methods for loading images from different sources.
	/// </summary>
	public static class ImageProvider
	{
		/// <summary>
		/// Returns image by path description.
		/// </summary>
		/// <param name="path">Absolute file path or URI.</param>
		/// <returns>Image from path.</returns>
		public static ImageSource? GetImage(string? path)
		{
			if (string.IsNullOrWhiteSpace(path))
				return null;

			// The extension alone decides the loader and is compared in lower case. Any other
			// extension returns null without opening the file.
			return Path.GetExtension(path)?.ToLowerInvariant() switch
			{
				".png" => GetBitmapImage(path),
				".jpg" => GetBitmapImage(path),
				".jpeg" => GetBitmapImage(path),
				".svg" => GetSvgImage(path),
				_ => null
			};
		}

		/// <summary>
		/// Loads and caches a new instance of <see cref="BitmapFrame"/> with <see cref="BitmapCacheOption.OnLoad"/> from path.
		/// </summary>
		/// <param name="path">Absolute file path or URI.</param>
		/// <returns>New instance of <see cref="BitmapFrame"/> number.</returns>
		public static BitmapFrame? LoadBitmapFrame(string? path)
		{
			if (string.IsNullOrWhiteSpace(path))
				return null;

			// A relative path makes new Uri throw, and this method does not catch the exception.
			var uri = new Uri(path);
#pragma warning disable CA1416
			var bitmapFrame = BitmapFrame.Create(uri);
			// Freezing lets the frame be used from other threads. A frame that cannot be frozen is
			// returned unfrozen.
			if (bitmapFrame.CanFreeze)
			{
				bitmapFrame.Freeze();
			}
#pragma warning restore CA1416

			return bitmapFrame;
		}

		/// <summary>
		/// Loads and caches a new instance of <see cref="BitmapImage"/> with <see cref="BitmapCacheOption.OnLoad"/> from stream.
		/// </summary>
		/// <param name="stream">Image data stream.</param>
		/// <returns>New instance of <see cref="BitmapImage"/> number.</returns>
		public static BitmapImage? LoadBitmapImage(Stream? stream)
		{
			if (stream is null)
				return null;

			var bitmap = new BitmapImage();
			bitmap.BeginInit();
			// OnLoad reads the whole image during EndInit, so the caller may dispose the stream
			// afterwards, as GetBitmapImage does.
			bitmap.CacheOption = BitmapCacheOption.OnLoad;
			bitmap.StreamSource = stream;
			bitmap.EndInit();

			// Frozen so the bitmap can be shared across threads.
			bitmap.Freeze();

			return bitmap;
		}

		/// <summary>
		/// Loads and caches a new instance of <see cref="DrawingImage"/> from data stream with svg image data.
		/// </summary>
		/// <param name="stream">Image data stream.</param>
		/// <returns>New instance of <see cref="DrawingImage"/> number.</returns>
		public static DrawingImage? LoadSvgImage(Stream? stream)
		{
			if (stream is null)
				return null;

			var settings = new WpfDrawingSettings
			{
				EnsureViewboxSize   = true
			};

			// The reader is disposed only at method exit, after the drawing has been read and
			// wrapped.
			using var reader = new FileSvgReader(settings, false);
			var drawing = reader.Read(stream);

			return new DrawingImage(drawing);
		}

		/// <summary>
		/// Return bitmap source.
		/// </summary>
		/// <param name="path">Image source path.</param>
		/// <returns>Loaded bitmap.</returns>
		private static BitmapImage? GetBitmapImage(string path)
		{
			try
			{
				// Any load failure is traced and turned into null, so a broken image never throws
				// to the caller.
				using var stream = GetImageStream(path);
				return stream is not null ? LoadBitmapImage(stream) : null;
			}
			catch (Exception e)
			{
				e.TraceExceptionSuppressed($"Failed to load bitmap image from file {path}");
				return null;
			}
		}

		/// <summary>
		/// Executes conversion from svg description to drawing source.
		/// </summary>
		/// <param name="path">Image source path.</param>
		/// <returns>Converted drawing source.</returns>
		private static DrawingImage? GetSvgImage(string path)
		{
			try
			{
				using var stream = GetImageStream(path);
				return stream is not null ? LoadSvgImage(stream) : null;
			}
			catch (Exception e)
			{
				e.TraceExceptionSuppressed($"Failed to load svg image from file {path}");
				return null;
			}
		}

		private static Stream? GetImageStream(string path)
		{
#pragma warning disable CA1416
			// Получение данных из файла по пути напрямую, для совместимости со старой версией (работы с относительными путями).
			if (File.Exists(path))
			{
				return File.OpenRead(path);
			}
#pragma warning restore CA1416

			// Попытка получения данных из потока по URI.
			return path.TryParseUri()
				.Lift(uri =>
				{
					// Only file URIs are opened. Other schemes give null, so no image is returned.
					if (uri.Scheme != Uri.UriSchemeFile)
						return null;

#pragma warning disable CA1416
					return File.Exists(uri.LocalPath) ? File.OpenRead(uri.LocalPath) : null;
#pragma warning restore CA1416
				})
				.UnwrapOrCreate(()=>null!);
		}
	}
}
