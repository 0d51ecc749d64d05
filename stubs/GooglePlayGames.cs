// Stand-in for the Google Play Games sign-in and leaderboard service: the player signs in at
// once, and reported scores are kept in memory. Nothing reaches a server.
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        Dictionary<string, List<long>> scores = new Dictionary<string, List<long>>();

        public bool authenticated { get; private set; }
        public ILocalUser localUser { get { return this; } }

        public static void Activate()
        {
            Social.Active = new PlayGamesPlatform();
        }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!scores.ContainsKey(board))
            {
                scores[board] = new List<long>();
            }
            scores[board].Add(score);
            callback(true);
        }

        public void ShowLeaderboardUI(string board)
        {
            Debug.Log("Leaderboard " + board + ": " + string.Join(", ", scores.GetValueOrDefault(board, new List<long>())));
        }

        public void ShowAchievementsUI()
        {
            Debug.Log("Achievements shown");
        }
    }
}
