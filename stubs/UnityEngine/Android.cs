// Stand-in for the Unity engine: the Android side is not here, so Java objects record each call
// (method and arguments) so that it can be read back.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		static readonly Dictionary<string, AndroidJavaObject> statics = new Dictionary<string, AndroidJavaObject> ();
		public readonly string className;
		public readonly List<KeyValuePair<string, object[]>> calls = new List<KeyValuePair<string, object[]>> ();

		public AndroidJavaObject (string className, params object[] args)
		{
			this.className = className;
		}

		public void Call (string methodName, params object[] args)
		{
			calls.Add (new KeyValuePair<string, object[]> (methodName, args));
		}

		/// <summary>The same static field gives the same object each time.</summary>
		public T GetStatic<T> (string fieldName) where T : AndroidJavaObject
		{
			string key = className + "." + fieldName;
			if (!statics.ContainsKey (key))
				statics [key] = new AndroidJavaObject (key);
			return (T)statics [key];
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}
	}
}
