// Stand-in for the Unity engine's Java bridge (AndroidJavaClass / AndroidJavaObject). There is no
// Java machine here: an Intent keeps its action, type and extras, java.io.File.exists looks at the
// real file, and the activity's startActivity records the intent for the host to read.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		/// <summary>Intents handed to the activity's startActivity, in order.</summary>
		public static readonly List<AndroidJavaObject> startedActivities = new List<AndroidJavaObject>();

		public readonly string className;
		readonly object[] arguments;
		public string action, type;
		public readonly Dictionary<string, object> extras = new Dictionary<string, object>();

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			arguments = args;
		}

		public override string ToString()
		{
			return className == "android.net.Uri" || className == "java.io.File" ? (string)arguments[0] : className;
		}

		public void Call(string method, params object[] args)
		{
			if (method == "startActivity") startedActivities.Add((AndroidJavaObject)args[0]);
		}

		public T Call<T>(string method, params object[] args)
		{
			object result = null;
			switch (method)
			{
			case "setAction": action = (string)args[0]; result = this; break;
			case "setType": type = (string)args[0]; result = this; break;
			case "putExtra": extras[(string)args[0]] = args[1]; result = this; break;
			case "exists": result = File.Exists((string)arguments[0]); break;
			}
			return (T)result;
		}

		public T CallStatic<T>(string method, params object[] args)
		{
			if (className == "android.net.Uri" && method == "fromFile")
				return (T)(object)new AndroidJavaObject("android.net.Uri", "file://" + args[0]);
			return default(T);
		}

		/// <summary>Intent's ACTION_ and EXTRA_ constants read as Android spells them; UnityPlayer gives its activity.</summary>
		public T GetStatic<T>(string field)
		{
			object result = null;
			if (className == "android.content.Intent")
				result = field.StartsWith("ACTION_") ? "android.intent.action." + field.Substring(7)
					: field.StartsWith("EXTRA_") ? "android.intent.extra." + field.Substring(6) : null;
			else if (className == "com.unity3d.player.UnityPlayer" && field == "currentActivity")
				result = new AndroidJavaObject("android.app.Activity");
			return (T)result;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
