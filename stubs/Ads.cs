// Stand-ins for the Adjust SDK (Com.Adjust.Sdk), printing the deep link it is handed,
// and Google Play services' advertising id (Google.Ads.Identifier), one random id a process.
using System;
using Android.Content;
using Google.Ads.Identifier;

namespace Com.Adjust.Sdk
{
	public interface IOnDeviceIdsRead
	{
		void OnGoogleAdIdRead(string googleAdId);
	}

	public static class Adjust
	{
		public static void AppWillOpenUrl(Android.Net.Uri url, Context context) => Console.WriteLine("Adjust: deep link " + url);
		public static void GetGoogleAdId(Context context, IOnDeviceIdsRead onDeviceIdRead) => onDeviceIdRead.OnGoogleAdIdRead(AdvertisingIdClient.GetAdvertisingIdInfo(context).Id);
	}
}

namespace Google.Ads.Identifier
{
	public class AdvertisingIdClient
	{
		static readonly string deviceId = Guid.NewGuid().ToString();

		/// <summary>
		/// Instant here; Play services blocks and refuses main-thread calls.
		/// </summary>
		public static Info GetAdvertisingIdInfo(Context context) => new Info();

		public class Info
		{
			public string Id { get; } = deviceId;
		}
	}
}
