// Stand-in for the ad service (UnityEngine.Advertisements); no ad network is reached. Initialize makes it ready
// at once; an ad that is shown plays for one second of unscaled time, then calls back with `result`.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		/// <summary>How the next ads end; only a test's own call changes it.</summary>
		public static ShowResult result = ShowResult.Finished;

		static float playing;
		static ShowOptions shown;

		public static bool isInitialized { get; private set; }
		public static bool isShowing { get { return playing > 0f; } }

		public static void Initialize(string gameId, bool testMode)
		{
			isInitialized = true;
		}

		public static bool IsReady()
		{
			return isInitialized && !isShowing;
		}

		public static bool IsReady(string placementId)
		{
			return IsReady();
		}

		public static void Show(string placementId, ShowOptions options)
		{
			if (!IsReady())
				return;
			shown = options;
			playing = 1f;
		}

		internal static void Play(float unscaled)
		{
			if (!isShowing)
				return;
			playing -= unscaled;
			if (!isShowing && shown.resultCallback != null)
				shown.resultCallback(result);
		}

		internal static void Reset()
		{
			isInitialized = false;
			playing = 0f;
			result = ShowResult.Finished;
		}
	}
}
