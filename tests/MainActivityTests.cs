using System;
using System.IO;
using Android.App;
using Android.Content;
using Google.Ads.Identifier;
using renvatra;
using Xunit;

public class MainActivityTests
{
	MainActivity main = new MainActivity();
	string id = AdvertisingIdClient.GetAdvertisingIdInfo(null).Id;

	string launch(string link)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		Application.Context.StartActivity(new Intent(Application.Context, typeof(MainActivity)) { Data = Android.Net.Uri.Parse(link) });
		return output.ToString();
	}

	[Fact]
	public void OpenedFromLink()
	{
		var output = launch("xamcombox://a?b=1");
		Assert.Contains("Adjust: deep link xamcombox://a?b=1", output);
		Assert.Contains("START renvatra.mybillActiv", output);
		Assert.Equal("xamcombox%3A%2F%2Fa%3Fb%3D1", main.getstring("referringLink"));
		Assert.Equal(id, main.getstring("GPSADDID"));
	}

	[Fact]
	public void EmptyLinkKeepsNone()
	{
		// Preferences are static and outlive each test, so any earlier value is cleared first.
		main.deletestring("referringLink");
		Assert.Contains("START renvatra.mybillActiv", launch(""));
		Assert.Equal("", main.getstring("referringLink"));
	}

	[Fact]
	public void AdvertisingIdStays()
	{
		main.deletestring("GPSADDID");
		new MainActivity.GetAAIDTask(main).Execute();
		Assert.Equal(id, main.getstring("GPSADDID"));
		main.OnGoogleAdIdRead("other");
		main.savestring("GPSADDID", "");
		Assert.Equal(id, main.getstring("GPSADDID"));
	}
}
