// Stand-in for the platform social service (game centre achievements): each reported progress is
// recorded and logged; nothing is sent.
using System.Collections.Generic;
using UnityEngine;

namespace TabTale
{
    public interface ISocialService
    {
        void ReportProgress(string achievementId, double percent);
    }

    public class SocialService : ISocialService
    {
        public readonly List<KeyValuePair<string, double>> reported = new List<KeyValuePair<string, double>>();

        public void ReportProgress(string achievementId, double percent)
        {
            reported.Add(new KeyValuePair<string, double>(achievementId, percent));
            Debug.Log("Social service: progress " + percent + " reported for " + achievementId);
        }
    }
}
