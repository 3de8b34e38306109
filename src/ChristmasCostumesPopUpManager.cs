/*
 * Drives a seasonal costume popup and its map button. The button shows, and the popup may open,
 * only after ManageChristmasButton supplies a level index of 6 or more. The automatic popup opens
 * at most once per local day of the year, while the button opens it on demand. If the promotion is
 * active at start, a coroutine polls every second and, once it ends, refreshes the button and
 * dispatches the finished signal.
 */
using System.Collections;
using System.Collections.Generic;
using TabTale;
using UnityEngine;
using UnityEngine.UI;

public class ChristmasCostumesPopUpManager : GameView {

    [Inject]
    public ServerTime serverTime { get; set; }
    [Inject]
    public MapStateModel mapStateModel { get; set; }
    [Inject]
    public IModalityManager modalityManager { get; set; }

    [Inject]
    public ShowChristmasCostumesPopUp showChristmasCostumesPopUp { get; set; }

    [Inject]
    public ChristmasCostumesPopupStarted christmasCostumesPopupStarted { get; set; }

    [Inject]
    public CampaignPeriodJustFinished campaignPeriodJustFinished { get; set; }

    [Inject]
    public GeneralServices generalServices { get; set; }

    public GameObject christmasButton;

    private int levelIndex;

    protected override void Awake() {
        base.Awake();
        // Starting at -1 keeps the button hidden and the popup closed until a level index is set.
        levelIndex = -1;
    }

    protected override void Start() {
        base.Start();
        // The button state is set here and when the promotion ends, so a level index supplied
        // later shows no button until then.
        SetupCampaignButtons();

        if (generalServices.IsCampaignPromotionActive(true))
            StartCoroutine(UpdateTimeLeftCoro());
    }

    protected override void AddListeners() {
        base.AddListeners();

        showChristmasCostumesPopUp.AddListener(OpenChristmasPopUp);
    }

    protected override void RemoveListeners() {
        base.RemoveListeners();

        showChristmasCostumesPopUp.RemoveListener(OpenChristmasPopUp);
    }

    // Update is called once per frame
    void Update() {

    }

    private void OpenChristmasPopUp() {
        if (levelIndex >= 6)
        {
            // The check and the record both use the local day of year, so a second request on the
            // same day returns early.
            if (mapStateModel.isPromotionCostumeShownToday(serverTime.GetLocalTime().DayOfYear))
                return;

            mapStateModel.setDayChristmasCostumesShown(serverTime.GetLocalTime().DayOfYear);
            ChristmasPopupPanel();
        }
            
    }

    private void ChristmasPopupPanel()
    {
        modalityManager.Add(new AppModalHandle("Prefabs/Popup/Map/ChristmasPopUpPanel", IModalMaskType.NonMasked), true, false);

        christmasCostumesPopupStarted.Dispatch();
    }

    public void OnClickHandlerOpenChristmasPanel()
    {
        ChristmasPopupPanel();
    }

    private void SetupCampaignButtons()
    {
        if (levelIndex >= 6 && generalServices.IsCampaignPromotionActive(false))
        {
            christmasButton.SetActive(true);
        }
        else
        {
            christmasButton.SetActive(false);
        }
    }

    public void ManageChristmasButton(int levelIndex)
    {
        this.levelIndex = levelIndex;
    }

    private IEnumerator UpdateTimeLeftCoro()
    {
        while (generalServices.IsCampaignPromotionActive(true))
        {
            yield return new WaitForSeconds(1);
        }

        if (!generalServices.IsCampaignPromotionActive(true))
        {
            SetupCampaignButtons();
            campaignPeriodJustFinished.Dispatch();
        }
    }
}
