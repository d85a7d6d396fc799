/*
 * An empty activity carrying the app name as label and a theme without an action bar.
 */
using Android.App;

namespace renvatra
{
	[Activity(Label = "@string/app_name", Theme = "@style/AppTheme.NoActionBar")]
	public class mybillActiv : Activity
	{
	}
}
