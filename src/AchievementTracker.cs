/*
 * Holds one achievement's config and saved state, and changes its progress by adding to it,
 * overwriting it or jumping to the target. Every change then runs one check. Reaching the target
 * marks the state done, asks the injected manager to remove the id, and reports 100.
 */
using TabTale;
using UnityEngine;

[System.Serializable]
public class AchievementTracker {
    public AchievementTracker() { }

    public AchievementTracker(AchievementsConfigData config, AchievementTrackerData data) {
        this.config = config;
        this.data = data;
    }

    [Inject]
    public AchievementManager achievementManager { get; set; }

    public AchievementsConfigData config;
    public AchievementTrackerData data;

    public void IncreaseProgress(ISocialService service, int progress) {
        data.progress += progress;
        CheckDoneAndReport(service);
    }

    public void SetProgress(ISocialService service, int progress) {
        data.progress = progress;
        CheckDoneAndReport(service);
    }

    public void Complete(ISocialService service) {
        data.progress = config.progress;
        CheckDoneAndReport(service);
    }

    public void CheckDoneAndReport(ISocialService service) {
        // Overshoot counts: with target 10, progress 7 plus 5 gives 12 and completes.
        if (data.progress >= config.progress) {
            data.isDone = true;
            achievementManager.RemoveTrackerById(data.id);
            Debug.LogWarningFormat("Achievement Reached: {0}", data.id);
            service.ReportProgress(config.achievementId, 100);
        }
    }

}
