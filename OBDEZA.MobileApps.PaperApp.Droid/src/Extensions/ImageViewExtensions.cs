/*
 * Loads images into Android ImageViews through the app's image cache. A URL is enriched with the
 * requested size, fetched or taken from local storage, then shown. The plain path reads the file's
 * bounds, decodes a down-sampled mutable bitmap and swaps it in on the dispatcher; the cover path
 * reads bounds only for the ratio and leaves display to FFImageLoading. Both return width divided
 * by height, or 0 when nothing was loaded, and store the enriched URL in the view's Tag for
 * ImageAlreadyLoaded.
 */
using System.IO;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using Autofac;
using Java.Nio;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Droid.Helpers;
using OBDEZA.MobileApps.PaperApp.Helpers.ImageCache;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using AndroidApp = Android.App.Application;
using Object = Java.Lang.Object;
using FFImageLoading;
using Console = System.Console;
using System;
using Android.Views;

namespace OBDEZA.MobileApps.PaperApp.Droid.Extensions
{
	public static class ImageViewExtensions
	{
		private static IImageCache _imageCache;

		private static IImageCache GetImageCache()
		{
			// Resolved from App.Container on first use and reused afterwards, so the container
			// must be built before any method here runs.
			return _imageCache ?? (_imageCache = App.Container.Resolve<IImageCache>());
		}

		public static bool ImageAlreadyLoaded(this ImageView imageView, string url, int width, int height)
		{
			var imageCache = GetImageCache();
			var finalUrl = imageCache.GetEnrichedUrl(url, width, height);
			// True only when Tag holds the same enriched URL, meaning the same url and size; a
			// failed load leaves Tag null, so this then returns false.
			return imageView.Tag != null && (string)imageView.Tag == finalUrl;
		}

		public static async Task<float> FetchOrLoadFromCache(this ImageView imageView, string url, int placeholderId = -1)
		{
			// Width and height of 0 mean no down-sampling, because CalculateInSampleSize then
			// returns 1.
			return await FetchOrLoadFromCache(imageView, url, 0, 0, placeholderId);
		}

		public static async Task<float> FetchOrLoadFromCache(this ImageView imageView, string url, int width, int height,
															 int placeholderId = -1)
		{
			var imageCache = GetImageCache();
			var finalUrl = imageCache.GetEnrichedUrl(url, width, height);

			// The placeholder is shown only when the image is not already stored offline;
			// placeholderId <= 0, the default -1, means no placeholder.
			if (placeholderId > 0 && !imageCache.ImageOfflineAvailable(finalUrl))
			{
				Dispatcher.Current.BeginInvoke(() => {
					imageView.SetImageResource(placeholderId);
				});
			}

			// Because of ConfigureAwait(false), the code after this await, including the Tag
			// assignment, may run on a pool thread.
			var path = await imageCache.FetchOrLoadLocalImage(finalUrl).ConfigureAwait(false);
			if (!string.IsNullOrEmpty(path))
			{
				var ratio = await imageView.LoadFromLocalFile(path, width, height).ConfigureAwait(false);
				// The URL is recorded only on success, so ImageAlreadyLoaded reports true only for
				// images actually shown.
				imageView.Tag = ratio > 0 ? finalUrl : null;
				return ratio;
			}

			return 0;
		}

		private static async Task<float> LoadFromLocalFile(this ImageView imageView, string filePath, int width, int height)
		{
			// A path without an extension is treated as not loadable and yields 0.
			if (!string.IsNullOrEmpty(filePath) && System.IO.Path.HasExtension(filePath) && File.Exists(filePath))
			{
				// The first pass reads only the dimensions; the same options object is then reused
				// for the real decode.
				var options = await GetBitmapOptionsOfImage(filePath);
				var bitmap = await LoadScaledDownBitmapForDisplayAsync(filePath, options, width, height);
				if (bitmap != null)
				{
					// The ratio is computed before posting because the bitmap is disposed inside
					// the posted action.
					var ratio = bitmap.GetAspectRatio();
					Dispatcher.Current.BeginInvoke(() => {
						if (imageView.Drawable != null)
						{
							// Dispose of the old bitmap
							if (imageView.Drawable is BitmapDrawable bitmapDrawable && bitmapDrawable.Bitmap != null && bitmapDrawable.Bitmap.IsMutable)
							{
								var imageBitmap = bitmapDrawable.Bitmap;
								imageBitmap.Recycle();
								imageBitmap.Dispose();
							}
						}
						imageView.SetImageBitmap(null);
						imageView.SetImageBitmap(bitmap);
						// This releases only the managed wrapper; the view keeps the Java bitmap
						// it was given.
						bitmap.Dispose();
						bitmap = null;
					});
					// Returns as soon as the swap is posted, before the image is actually shown.
					return ratio;
				}
			}

			return 0;
		}

		public static async Task<float> FetchOrLoadCoverFromCache(this ImageView imageView, string url, int placeholderId = -1)
		{
			return await FetchOrLoadCoverFromCache(imageView, url, 0, 0, placeholderId);
		}

		public static async Task<float> FetchOrLoadCoverFromCache(this ImageView imageView, string url, int width, int height,
															 int placeholderId = -1)
		{
			var imageCache = GetImageCache();
			var finalUrl = imageCache.GetEnrichedUrl(url, width, height);

			if (placeholderId > 0 && !imageCache.ImageOfflineAvailable(finalUrl))
			{
				// This is set directly rather than through the dispatcher, so this overload must
				// be called on the UI thread.
				imageView.SetImageResource(placeholderId);
			}

			var path = await imageCache.FetchOrLoadLocalImage(finalUrl).ConfigureAwait(false);
			if (!string.IsNullOrEmpty(path))
			{
				// Width and height only shape the enriched URL here; the cover loader gets no
				// size.
				var ratio = await imageView.LoadCoverFromLocalFile(path).ConfigureAwait(false);
				imageView.Tag = ratio > 0 ? finalUrl : null;
				return ratio;
			}

			return 0;
		}

		private static async Task<float> LoadCoverFromLocalFile(this ImageView imageView, string filePath)
		{
			if (!string.IsNullOrEmpty(filePath) && System.IO.Path.HasExtension(filePath) && File.Exists(filePath))
			{
				var ratio = 0f;
				using (var options = await GetBitmapOptionsOfImage(filePath))
				{
					// The ratio comes from the header bounds alone; the pixels are loaded later by
					// FFImageLoading.
					ratio = (float)options.OutWidth / (float)options.OutHeight;
				}

				try
				{
					// Exceptions raised here are logged, and the ratio is still returned.
					ImageService.Instance.LoadFile(filePath).Into(imageView);
				}
				catch (System.Exception e)
				{
					Logger.Error(e);
				}

				return ratio;
			}

			return 0;
		}

		public static void SetImageShape(this ImageView image, int resourceId)
		{
			try
			{
				image.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(image.Context, resourceId));
			}
			catch (System.Exception e)
			{
				// A failure leaves the view's current image unchanged.
				Logger.Warning(e, "Cannot load image shape");
			}
		}

		/// <summary>
		/// For example, a 4000x3000 image with a 500x500 request gives halves of 2000x1500; the
		/// loop doubles to 2, then 4, and stops because 500 is not &gt; 500, returning 4 for a
		/// 1000x750 decode.
		/// </summary>
		private static int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
		{
			float height = options.OutHeight;
			float width = options.OutWidth;
			double inSampleSize = 1;

			if (reqWidth == 0 && reqHeight == 0)
			{
				return (int)inSampleSize;
			}

			if (height > reqHeight || width > reqWidth)
			{
				int halfHeight = (int)(height / 2);
				int halfWidth = (int)(width / 2);

				// Calculate the largest inSampleSize value that is a power of 2 and keeps both
				// height and width larger than the requested height and width.
				while ((halfHeight / inSampleSize) > reqHeight && (halfWidth / inSampleSize) > reqWidth)
				{
					inSampleSize *= 2;
				}
			}

			return (int)inSampleSize;
		}

		private static async Task<Bitmap> LoadScaledDownBitmapForDisplayAsync(string filePath,
																				BitmapFactory.Options options,
																				int reqWidth,
																				int reqHeight)
		{
			options.InSampleSize = CalculateInSampleSize(options, reqWidth, reqHeight);

			// Decode bitmap with inSampleSize set
			options.InJustDecodeBounds = false;
			// The bitmap is made mutable so the recycle step in LoadFromLocalFile can free it when
			// the next image replaces it.
			options.InMutable = true;

			return await BitmapFactory.DecodeFileAsync(filePath, options).ConfigureAwait(false);
		}

		private static async Task<BitmapFactory.Options> GetBitmapOptionsOfImage(string filePath)
		{
			var options = new BitmapFactory.Options
			{
				InJustDecodeBounds = true
			};

			// With InJustDecodeBounds set, no bitmap is returned, but OutWidth and OutHeight are
			// filled.
			await BitmapFactory.DecodeFileAsync(filePath, options).ConfigureAwait(false);

			return options;
		}
	}
}
