/*
 * Signal whose dispatch carries one AchievementTracker as its payload.
 */
using strange.extensions.signal.impl;

public class RemoveAchievementTrackerSignal : Signal<AchievementTracker> { }
