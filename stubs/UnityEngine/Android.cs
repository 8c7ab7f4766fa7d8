// Stand-in for Unity's Android Java bridge (AndroidJavaClass/AndroidJavaObject). There is no Android device
// here: every call is logged and kept, and answers default(T); a Java object asked for (e.g. the current
// activity) is another stand-in object, so calls on it are logged too.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public static readonly List<string> Calls = new List<string>();
		protected readonly string className;
		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		protected static T Answer<T>(string what)
		{
			Calls.Add(what);
			Debug.Log("Android (no device): " + what);
			if (typeof(AndroidJavaObject).IsAssignableFrom(typeof(T))) return (T)(object)new AndroidJavaObject(what);
			return default(T);
		}

		public T Call<T>(string method, params object[] args) { return Answer<T>(className + "." + method + "(" + string.Join(", ", args) + ")"); }
		public T GetStatic<T>(string field) { return Answer<T>(className + "." + field); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
