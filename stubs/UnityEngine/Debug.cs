// Stand-in for UnityEngine.Debug: log lines go to standard output.
using System;
using System.Linq;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.Out.WriteLine(message ?? "Null"); }
		public static void LogWarning(object message) { Console.Out.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Out.WriteLine("Error: " + message); }
		public static void LogException(Exception e)
		{
			// The script's own frames, as Unity prints them; the stand-in's reflection frames are left out.
			var lines = (e.StackTrace ?? "").Split('\n').Select(l => l.TrimEnd())
				.Where(l => !l.Contains(" System.Reflection.") && !l.Contains(" UnityEngine.Engine.")).Take(4);
			LogError(e.GetType().Name + ": " + e.Message + "\n" + string.Join("\n", lines));
		}
	}
}
