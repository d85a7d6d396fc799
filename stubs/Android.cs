// Stand-in for Android (Mono.Android), Xamarin.Essentials and the launcher: what MainActivity uses, in memory.
using System;
using System.Collections.Generic;

namespace Android.App
{
	public class ActivityAttribute : Attribute
	{
		public string Label, Theme;
		public bool MainLauncher;
	}

	public class IntentFilterAttribute : Attribute
	{
		public string[] Categories;
		public string DataScheme;
		public IntentFilterAttribute(string[] actions) { }
	}

	public class ProgressDialog { }

	public class Application
	{
		public static Content.Context Context { get; } = new Content.Context();
	}

	public class Activity : Content.Context
	{
		public Content.Intent Intent { get; set; }
		protected virtual void OnCreate(OS.Bundle savedInstanceState) { }
		protected virtual void OnResume() { }
		protected virtual void OnPause() { }

		/// <summary>
		/// Calls OnCreate and OnResume at once, whereas Android starts an activity only after
		/// StartActivity returns.
		/// </summary>
		internal static void launch(Content.Intent intent)
		{
			Console.WriteLine("START " + intent.type.FullName + " " + intent.Data);
			var activity = (Activity)Activator.CreateInstance(intent.type);
			activity.Intent = intent;
			activity.OnCreate(null);
			activity.OnResume();
		}
	}

	class Launcher
	{
		static void Main(string[] args)
		{
			Application.Context.StartActivity(new Content.Intent(Application.Context, typeof(renvatra.MainActivity)) { Data = args.Length > 0 ? Net.Uri.Parse(args[0]) : null });
			foreach (var pref in Application.Context.GetSharedPreferences("MyApp", Content.FileCreationMode.Private))
			{
				Console.WriteLine(pref.Key + "=" + pref.Value);
			}
		}
	}
}

namespace Android.Content
{
	public enum FileCreationMode { Private }

	public class Context
	{
		static Dictionary<string, SharedPreferences> stores = new();

		public SharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => stores.TryGetValue(name, out var store) ? store : stores[name] = new SharedPreferences();
		public void StartActivity(Intent intent) => App.Activity.launch(intent);
	}

	public class SharedPreferences : Dictionary<string, string>
	{
		/// <summary>
		/// Returns the store itself, so PutString applies before Commit, unlike Android's separate
		/// editor.
		/// </summary>
		public SharedPreferences Edit() => this;
		public string GetString(string key, string defValue) => TryGetValue(key, out var value) ? value : defValue;
		public void PutString(string key, string value) => this[key] = value;
		public bool Commit() => true;
	}

	public class Intent
	{
		public const string ActionView = "android.intent.action.VIEW", CategoryDefault = "android.intent.category.DEFAULT", CategoryBrowsable = "android.intent.category.BROWSABLE";
		internal readonly Type type;
		public Intent(Context context, Type type) { this.type = type; }
		public Net.Uri Data { get; set; }
	}
}

namespace Android.Content.Res
{
	public class Configuration { }
}

namespace Android.OS
{
	public class Bundle { }

	public abstract class AsyncTask<TParams, TProgress, TResult>
	{
		protected abstract TResult RunInBackground(params TParams[] @params);
		/// <summary>
		/// Runs synchronously on the calling thread, unlike Android's AsyncTask, which uses a
		/// background thread.
		/// </summary>
		public void Execute(params TParams[] @params) => RunInBackground(@params);
	}
}

namespace Android.Net
{
	public class Uri
	{
		string text;
		public static Uri Parse(string text) => new Uri { text = text };
		public override string ToString() => text;
	}
}

namespace Java.Lang
{
	public class Object { }
}

namespace Android.Content.PM { }
namespace Android.Webkit { }
namespace Android.Views { }
namespace Android.Widget { }
namespace Android.Graphics.Drawables { }
namespace Android.Util { }
namespace Xamarin.Essentials { }
