/*
 * Decides on scene start whether to show the daily reward popup. With no internet connection it
 * does nothing. Otherwise it stores the day of the first run in PlayerPrefs and sets oneDayPass to
 * true once a run falls on a different day, after which it never resets. Once oneDayPass is true,
 * it asks the reward service whether the dailyReward config is eligible before queuing the popup.
 */
using UnityEngine;
using TabTale;

public class DailyRewardManager : GameView
{


	[Inject]
	public RewardService rewardService { get; set; }

	[Inject]
	public IModalityManager modalityManager{get;set;}
	
	[Inject]
	public DailyRewardModalStarted dailyRewardModalStarted {get;set;}
	[Inject]
	public ServerTime serverTime{ get; set;}

	[Inject]
	public NetworkCheck networkCheck{ get; set;}


	private int startDay;
	private bool oneDayPassFromStart;
	private string dailyRewardConfigID = "dailyReward";

	protected override void Awake(){
		base.Awake();
	}
	// Use this for initialization
	protected override void Start () {
		base.Start ();


		if (!networkCheck.HasInternetConnection ()) {
			return;
		}
		startDay = PlayerPrefs.GetInt ("presentDay", 0);	
		// Day of month runs from 1 to 31, so 0 means the key was never written. On that first run
		// today's day is stored and oneDayPass starts as false.
		if (startDay == 0) {
			PlayerPrefs.SetInt ("presentDay", serverTime.GetLocalTime().Day);
			PlayerPrefs.SetString("oneDayPass", "false");
		}
		startDay = PlayerPrefs.GetInt ("presentDay", 0);	
		oneDayPassFromStart = bool.Parse (PlayerPrefs.GetString ("oneDayPass"));
		if (oneDayPassFromStart == false) {
			if (serverTime.GetLocalTime().Day != startDay) {
				PlayerPrefs.SetString ("oneDayPass", "true");
			}
		}
		oneDayPassFromStart = bool.Parse (PlayerPrefs.GetString ("oneDayPass"));
		PlayerPrefs.Save ();
		if (oneDayPassFromStart) {

			if(rewardService.EligbleForReward (dailyRewardConfigID)) {
				ShowDailyRewardPanel();
			
		}
	}
	}

		private void ShowDailyRewardPanel(){
			Debug.Log (" ++++++ Reward add to modalityManager "); 
			modalityManager.Add(new AppModalHandle("Prefabs/Popup/Map/DailyRewardPopUp", IModalMaskType.NonMasked), true, true);
			dailyRewardModalStarted.Dispatch ();
			Debug.Log (" ++++++ Reward start Dispatch "); 
		}
				
}
