// Stand-in for Unity Ads (UnityEngine.Advertisements), and one empty type that lets GUIManger's
// using of Unity's Game Center namespace compile. Shows no ad: it writes a line saying which.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static string gameId;

        public static void Initialize(string gameId, bool testMode)
        {
            Advertisement.gameId = gameId;
            Console.WriteLine($"Unity Ads initialised for game {gameId}, test mode {testMode}");
        }

        public static void Show() => Console.WriteLine($"Unity Ads shows the default placement of game {gameId}");
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    public class GameCenterPlatform { }
}
