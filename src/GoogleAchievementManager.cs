/*
 * Each public method passes one stored achievement ID to Unlock, the only place that reports to
 * Unity's Social API. Callers just choose which of the three achievements to grant.
 */
using UnityEngine;

public class GoogleAchievementManager : Singleton<GoogleAchievementManager> {

	string run3000Achievement = "YOUR_RUN_3000_ACHIEVEMENT_ID";
	string run10000Achievement = "YOUR_RUN_10000_ACHIEVEMENT_ID";
	string collect500Achievement = "YOUR_COLLECT_500_ACHIEVEMENT_ID";

	public void UnlockRun3000 () {
		Unlock (run3000Achievement);
	}

	public void UnlockRun10000 () {
		Unlock (run10000Achievement);
	}

	public void UnlockCollect500 () {
		Unlock (collect500Achievement);
	}

	void Unlock (string achievement) {
		// A progress of 100 reports the achievement as complete. The result is ignored.
		Social.ReportProgress (achievement, 100.0, (bool success) => {
		});
	}
}
