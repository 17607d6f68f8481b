// Stand-in for Unity's Time, Random, Debug and Application (OpenURL prints the address, as no browser is here).
using System;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static float timeScale { get; set; } = 1f;

		internal static void Advance(float frame)
		{
			deltaTime = frame * timeScale;
			time += deltaTime;
		}

		internal static void Reset()
		{
			deltaTime = 0f;
			time = 0f;
			timeScale = 1f;
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		/// <summary>max is excluded.</summary>
		public static int Range(int min, int max)
		{
			return max > min ? source.Next(min, max) : min;
		}

		public static float Range(float min, float max)
		{
			// Unity's float Range includes max, but this one never returns max because NextDouble
			// stays below 1.
			return min + (float)source.NextDouble() * (max - min);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}
}
