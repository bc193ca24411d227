// Stands in for the Unity engine's bridge to the Java side of the Android app (ads, store and
// leaderboard): a call prints its class, method and arguments, and one that returns a value answers
// the default, so the store answers "not bought". Only a test may put an answer in answers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject(string className) { this.className = className; }

		public override string ToString() { return className; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public static readonly Dictionary<string, object> answers = new Dictionary<string, object>();
		static string lastCall;

		public AndroidJavaClass(string className) : base(className) { }

		/// <summary>A Java object field answers a handle named after it; any other field its default.</summary>
		public T GetStatic<T>(string fieldName)
		{
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(className + "." + fieldName);
			return default(T);
		}

		public void CallStatic(string methodName, params object[] args) { Print(methodName, args); }

		public T CallStatic<T>(string methodName, params object[] args)
		{
			Print(methodName, args);
			object answer;
			return answers.TryGetValue(methodName, out answer) ? (T)answer : default(T);
		}

		// A call repeated frame after frame prints once.
		void Print(string methodName, object[] args)
		{
			string call = "java: " + className + "." + methodName + "(" + string.Join(", ", args) + ")";
			if (call != lastCall) Console.WriteLine(call);
			lastCall = call;
		}
	}
}
