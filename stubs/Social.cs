// Stand-in for the Unity engine, not the engine itself: the platform's achievement service. The local user
// signs in under this machine's user name; reported progress is kept and loaded back; no service holds
// achievement descriptions here.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        internal static readonly Dictionary<string, double> reported = new Dictionary<string, double>();

        public static ILocalUser localUser { get; } = new LocalUser();

        /// <summary>
        /// Every report succeeds at once and overwrites the stored value for that ID, with no check
        /// of the ID or the range of progress; Unity passes the report to the active social
        /// platform.
        /// </summary>
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            reported[achievementID] = progress;
            callback(true);
        }

        public static void LoadAchievements(Action<IAchievement[]> callback) =>
            callback(reported.Select(pair => (IAchievement)new Achievement { id = pair.Key, percentCompleted = pair.Value }).ToArray());

        public static void LoadAchievementDescriptions(Action<IAchievementDescription[]> callback) => callback(new IAchievementDescription[0]);

        private class LocalUser : ILocalUser
        {
            public string userName => Environment.UserName;
            public string id => Environment.UserName;
            public bool underage => false;

            public void Authenticate(Action<bool> callback) => callback(true);
        }

        private class Achievement : IAchievement
        {
            public string id { get; set; }
            public double percentCompleted { get; set; }
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        string userName { get; }
        string id { get; }
        bool underage { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface IAchievement
    {
        string id { get; }
        double percentCompleted { get; }
    }

    public interface IAchievementDescription
    {
        string id { get; }
        string title { get; }
        string unachievedDescription { get; }
    }
}
