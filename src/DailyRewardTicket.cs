/*
 * Sets the look of one daily reward tile by switching its child objects on and off. Awake caches
 * the children by name, so every other method needs Awake to have run first. Each named child must
 * also exist, since a null from Find makes the .gameObject access throw. One group of methods sets
 * the tile's state (default, today, next day, collected), and another sets the reward type and
 * amount. The two groups mostly touch different children, so a caller applies one method from
 * each.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyRewardTicket : MonoBehaviour {

	private GameObject BG_White; // coins
	private GameObject BG_White_Top; // coins
	private GameObject TODAY;
	private GameObject BG_Orange; // coins
	private GameObject BG_Pink; // hard
	private GameObject BG_Green; // green
	private GameObject DAY;
	private GameObject Mska;
	private GameObject COINS;  // coins
	private GameObject HARDS;	 // hards
	private GameObject ITEM;	 // image tem
	private GameObject CASH;	 // cash
	private GameObject STATE;	 // AnimatedPrizePanel
	private Text PRICE;
	private GameObject Gray_Overlay;
	private GameObject Checkmark;

	// Use this for initialization
	public void Awake () {
		BG_White = this.gameObject.transform.Find("BG_White").gameObject;
		BG_White_Top = this.gameObject.transform.Find("BG_White_Top").gameObject;
		TODAY = this.gameObject.transform.Find ("TODAY").gameObject;
		BG_Orange = this.gameObject.transform.Find("BG_Orange").gameObject;
		BG_Pink = this.gameObject.transform.Find("BG_Pink").gameObject;
		BG_Green = this.gameObject.transform.Find("BG_Green").gameObject;
		DAY = this.gameObject.transform.Find ("DAY").gameObject;
		Mska = this.gameObject.transform.Find("Mska").gameObject;
		COINS = this.gameObject.transform.Find("COINS").gameObject;
		HARDS = this.gameObject.transform.Find("HARDS").gameObject;
		ITEM = this.gameObject.transform.Find("ITEM").gameObject;
		PRICE =  this.gameObject.transform.Find("PRICE").gameObject.GetComponent<Text>();
		Gray_Overlay = this.gameObject.transform.Find("Gray_Overlay").gameObject;
		Checkmark = this.gameObject.transform.Find("Checkmark").gameObject;
		CASH = this.gameObject.transform.Find("CASH").gameObject;
		STATE = this.gameObject.transform.Find("STATE").gameObject;

	}

	/// <summary>
	/// Default look: pink background, hards icon and a price of 0. This is the only method that
	/// turns STATE off, so a tile that showed a collectible reward needs Reset before it is reused
	/// for another type.
	/// </summary>
	public void Reset()
	{
		BG_White.SetActive(false);
		BG_White_Top.SetActive(false);
		TODAY.SetActive(false);
		BG_Orange.SetActive(false);
		BG_Pink.SetActive(true);
		BG_Green.SetActive(false);
		DAY.SetActive(true);
		Mska.SetActive(true);
		COINS.SetActive(false);
		HARDS.SetActive(true);
		ITEM.SetActive(false);
		PRICE.gameObject.SetActive(true);
		PRICE.text = "0";
		Gray_Overlay.SetActive(false);
		Checkmark.SetActive(false);
		CASH.SetActive(false);
		STATE.SetActive(false);
	}

	public void SetToDayReward()
	{
		BG_White.SetActive(true);
		BG_White_Top.SetActive(true);
		TODAY.SetActive(true);
		BG_Orange.SetActive(true);
		BG_Pink.SetActive(false);
		BG_Green.SetActive(false);
		DAY.SetActive(false);
		Gray_Overlay.SetActive(false);
		Checkmark.SetActive(false);
	}

	public void SetNextDayReward()
	{
		BG_White.SetActive(true);
		BG_White_Top.SetActive(false);
		TODAY.SetActive(false);
		BG_Orange.SetActive(true);
		BG_Pink.SetActive(false);
		BG_Green.SetActive(false);
		DAY.SetActive(true);
		Gray_Overlay.SetActive(false);
		Checkmark.SetActive(false);
	}

	/// <summary>
	/// Hides Mska, but every reward setter below turns Mska back on. Calling a reward setter after
	/// this method therefore shows Mska again on a collected tile, so apply the reward first and
	/// this state second.
	/// </summary>
	public void SetCollectedReward()
	{
		BG_White.SetActive(false);
		BG_White_Top.SetActive(false);
		TODAY.SetActive(false);
		BG_Orange.SetActive(false);
		BG_Pink.SetActive(false);
		BG_Green.SetActive(true);
		DAY.SetActive(true);
		Mska.SetActive(false);
		Gray_Overlay.SetActive(true);
		Checkmark.SetActive(true);	
	}

	public void SetHardsReward(int value)
	{
    	Mska.SetActive(true);
		COINS.SetActive(false);
		HARDS.SetActive(true);
		ITEM.SetActive(false);
		PRICE.gameObject.SetActive(true);
		CASH.SetActive(false);
		// PRICE shows value as plain decimal text, so 250 displays as 250; each reward setter
		// follows the same pattern.
		PRICE.text =""+value;
	}

	public void SetCoinsReward(int value)
	{
    	Mska.SetActive(true);
		COINS.SetActive(true);
		HARDS.SetActive(false);
		ITEM.SetActive(false);
		PRICE.gameObject.SetActive(true);
		PRICE.text =""+value;
		CASH.SetActive(false);
	}

	public void SetItemReward(int value)
	{
    	Mska.SetActive(true);
		COINS.SetActive(false);
		HARDS.SetActive(false);
		ITEM.SetActive(true);
		PRICE.gameObject.SetActive(true);
		PRICE.text=""+value;
		CASH.SetActive(false);
	}

	public void SetCashReward(int value)
	{
    	Mska.SetActive(true);
		COINS.SetActive(false);
		HARDS.SetActive(false);
		ITEM.SetActive(false);
		PRICE.gameObject.SetActive(true);
		CASH.SetActive(true);
		PRICE.text=""+value;
	}

	public void SetCollectibleReward(int value)
	{
    	Mska.SetActive(true);
		COINS.SetActive(false);
		HARDS.SetActive(false);
		ITEM.SetActive(false);
		PRICE.gameObject.SetActive(true);
		CASH.SetActive(false);
		PRICE.text=""+value;
		// Leaves all four icon children (COINS, HARDS, ITEM, CASH) off and shows STATE in their
		// place.
		STATE.SetActive(true);
	}
	
}
