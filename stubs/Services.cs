// Stand-ins: the audio toolkit's AudioController (prints what it plays), the ad service (prints the ad)
// and the sign-in and leaderboard service (signs in at once, keeps every score reported to a board in this
// run, unsaved, and ranks a score among them, longest survival first).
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
	static Dictionary<Leaderboards, List<float>> scores = new Dictionary<Leaderboards, List<float>>();

	public static void Init() { loggedIn = true; Console.WriteLine("Leaderboard: signed in"); }
	public static bool IsLoggedIn() { return loggedIn; }

	/// <summary>Keeps the score on its board and ranks it there.</summary>
	public static void ReportScoreAndGetRank(float score, Leaderboards board)
	{
		if (!scores.ContainsKey(board)) scores[board] = new List<float>();
		scores[board].Add(score);
		DataManager.playerRank = Place(scores[board], score);
		Console.WriteLine("Leaderboard: " + board + " reported " + score.ToString("0.00") + ", rank " + DataManager.playerRank);
	}

	/// <summary>The board's scores, longest first, each after its place.</summary>
	public static void ShowLeaderboard(Leaderboards board)
	{
		List<float> sorted = new List<float>(scores[board]);
		sorted.Sort((a, b) => b.CompareTo(a));
		Console.WriteLine("Leaderboard " + board + ":");
		foreach (float score in sorted) Console.WriteLine(Place(sorted, score) + ". " + score.ToString("0.00"));
	}

	/// <summary>1 plus the number of longer survivals on the board.</summary>
	static int Place(List<float> board, float score) { return 1 + board.FindAll(s => s > score).Count; }
}
