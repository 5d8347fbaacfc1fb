// Stand-ins: the audio toolkit's AudioController (prints what it plays), the ad service (prints the ad)
// and the sign-in and leaderboard service (signs in at once, keeps this run's best score per board).
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AudioController
{
	static HashSet<string> playing = new HashSet<string>();

	public static void Play(string audioID) { playing.Add(audioID); Console.WriteLine("Play " + audioID); }
	public static void Play(string audioID, Transform parentObj) { Play(audioID); }
	public static bool IsPlaying(string audioID) { return playing.Contains(audioID); }
	public static void Stop(string audioID) { playing.Remove(audioID); Console.WriteLine("Stop " + audioID); }
}

public static class AD
{
	public static void ShowADBanner() { Console.WriteLine("AD: banner shown"); }
	public static void HideADBanner() { Console.WriteLine("AD: banner hidden"); }
	public static void ShowFullScreenAD() { Console.WriteLine("AD: full-screen ad"); }
}

public static class Leaderboard
{
	static bool loggedIn;
	static Dictionary<Leaderboards, float> best = new Dictionary<Leaderboards, float>();

	public static void Init() { loggedIn = true; Console.WriteLine("Leaderboard: signed in"); }
	public static bool IsLoggedIn() { return loggedIn; }

	/// <summary>The board holds this player alone, so the rank is 1.</summary>
	public static void ReportScoreAndGetRank(float score, Leaderboards board)
	{
		float old;
		if (!best.TryGetValue(board, out old) || score > old) best[board] = score;
		DataManager.playerRank = 1;
		Console.WriteLine("Leaderboard: " + board + " reported " + score.ToString("0.00") + ", rank " + DataManager.playerRank);
	}

	public static void ShowLeaderboard(Leaderboards board) { Console.WriteLine("Leaderboard " + board + ": 1. " + best[board].ToString("0.00")); }
}
