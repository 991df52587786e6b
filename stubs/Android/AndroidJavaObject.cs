// Stand-in for the Android device as Unity's Java bridge reaches it (AndroidJavaClass,
// AndroidJavaObject): an activity whose window manager has one display, with the metrics the
// host program sets.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		static readonly Dictionary<string, object> display = new Dictionary<string, object>();
		readonly Dictionary<string, object> fields = new Dictionary<string, object>();

		public AndroidJavaObject(string className, params object[] args)
		{
		}

		/// <summary>Sets the display's size in pixels and its dots per inch.</summary>
		public static void SetDisplay(int widthPixels, int heightPixels, float dpi)
		{
			display["widthPixels"] = widthPixels;
			display["heightPixels"] = heightPixels;
			display["densityDpi"] = (int)dpi;
			display["density"] = dpi / 160;
			display["scaledDensity"] = dpi / 160;
			display["xdpi"] = dpi;
			display["ydpi"] = dpi;
		}

		/// <summary>getWindowManager and getDefaultDisplay each hand on the next object.</summary>
		public T Call<T>(string methodName, params object[] args) { return (T)(object)new AndroidJavaObject(methodName); }

		/// <summary>getMetrics fills the given DisplayMetrics from the display.</summary>
		public void Call(string methodName, params object[] args)
		{
			if (methodName == "getMetrics")
				foreach (KeyValuePair<string, object> metric in display)
					((AndroidJavaObject)args[0]).fields[metric.Key] = metric.Value;
		}

		public T Get<T>(string fieldName) { return (T)fields[fieldName]; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}

		/// <summary>currentActivity is the game's activity.</summary>
		public T GetStatic<T>(string fieldName) { return (T)(object)new AndroidJavaObject(fieldName); }
	}
}
