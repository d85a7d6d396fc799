/*
 * Launcher activity that records how the app was opened and the device's advertising ID, then
 * moves on to mybillActiv. OnCreate passes the incoming intent URI to Adjust and stores a
 * URL-encoded copy under "referringLink". It requests the ad ID in two ways: through Adjust's
 * callback, OnGoogleAdIdRead, and, when no ID is stored yet, through a background GetAAIDTask.
 * Both paths write "GPSADDID" to the "MyApp" shared preferences. gotonext runs at once, without
 * waiting for either lookup.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Webkit;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;

using Android.Util;
using Configuration = Android.Content.Res.Configuration;

using System.Net;
using Com.Adjust.Sdk;
using Android.Net;
using Xamarin.Essentials;
using Google.Ads.Identifier;

namespace renvatra
{
	[Activity(Label = "@string/app_name", Theme = "@style/AppTheme.NoActionBar", MainLauncher = true)]
	[IntentFilter(new[] { Intent.ActionView },
  Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable },
  DataScheme = "xamcombox")]

			
	public class MainActivity: Activity,IOnDeviceIdsRead
	{
		private ProgressDialog Progressbar;
		string GpsAdid = "";
		string packageName;
		bool flag;
		string referringLink;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			Android.Net.Uri uri = Intent.Data;
		

			Adjust.AppWillOpenUrl(uri, this);

			Adjust.GetGoogleAdId(this, this);


			try
			{
				// A missing or empty URI is not saved, and any exception while encoding or saving
				// is swallowed so that launch continues.
				if(uri != null && uri.ToString() != ""){
				 savestring("referringLink", WebUtility.UrlEncode(uri.ToString()));
				}

			}
			catch
			{
			}

			GpsAdid = getstring("GPSADDID");
			// The background lookup runs only when no ID was saved by an earlier launch or by the
			// Adjust callback.
			if (GpsAdid == "" || GpsAdid == null)
			{
				new GetAAIDTask(this).Execute();
			}

			gotonext();
		}
		public void gotonext()
		{
			Intent intent = new Intent(this, typeof(mybillActiv));
			this.StartActivity(intent);
		}


		public class GetAAIDTask : AsyncTask<string, Java.Lang.Object, string>
		{


			private readonly MainActivity mainactivity;

			public GetAAIDTask(MainActivity mainactivity)
			{
				this.mainactivity = mainactivity;
			}
			/// <summary>
			/// Runs off the UI thread. Any failure returns "Error" and leaves the stored value
			/// unchanged.
			/// </summary>
			protected override string RunInBackground(params string[] @params)
			{
                try
                {
                    AdvertisingIdClient.Info adInfo = AdvertisingIdClient.GetAdvertisingIdInfo(mainactivity);

                    var id = adInfo.Id;
                    // Sets the activity field from the background thread and also saves the ID to
                    // preferences.
                    mainactivity.GpsAdid = id.ToString();
                    mainactivity.savestring("GPSADDID", id.ToString());
					return id.ToString();
                }
                catch 
                {
                    return "Error";
                }
			}
		}

		public void OnGoogleAdIdRead(string googleAdId)
		{
			// Writes only into an empty slot, so an ID already saved by GetAAIDTask or an earlier
			// launch is kept.
			if (getstring("GPSADDID") == "" && googleAdId != "")
			{
				
				savestring("GPSADDID", googleAdId);
			}
		}
		protected override void OnResume()
		{
			base.OnResume();

		}
		protected override void OnPause()
		{
			base.OnPause();
		}

		// Returns "" instead of null for an absent key, so callers compare against "".
		public string getstring(string key)
		{
			var OurPreferences = global::Android.App.Application.Context.GetSharedPreferences("MyApp", FileCreationMode.Private);

			string value = OurPreferences.GetString(key, null);

			if (value == null)
			{
				return "";
			}
			else
			{
				return value;
			}
		}

		public void savestring(string key, string val)
		{
			// An empty value is ignored, so saving "" never clears a key. Otherwise the old entry
			// is removed and the new one is committed synchronously.
			if (val != "")
			{
				deletestring(key);
				var OurPreferences = global::Android.App.Application.Context.GetSharedPreferences("MyApp", FileCreationMode.Private);

				var OurPreferencesEditor = OurPreferences.Edit();
				OurPreferencesEditor.PutString(key, val);
				OurPreferencesEditor.Commit();
			}
		}


		public void deletestring(string key)
		{
			var OurPreferences = global::Android.App.Application.Context.GetSharedPreferences("MyApp", FileCreationMode.Private);

			var OurPreferencesEditor = OurPreferences.Edit();
			OurPreferencesEditor.Remove(key);
			OurPreferencesEditor.Commit();
		}

	}
}
