// The start: plays the engine's part and no more. It loads the boot object with GameRoot and the map
// scene's objects, runs some frames, then destroys the boot object and ends.
using TabTale;
using UnityEngine;

class Program
{
    static void Main()
    {
        GameObject boot = new GameObject("Boot");
        boot.AddComponent<GameRoot>();

        new GameObject("DailyReward").AddComponent<DailyRewardManager>();

        GameObject christmas = new GameObject("ChristmasCostumes");
        GameObject christmasButton = new GameObject("ChristmasButton");
        christmasButton.transform.SetParent(christmas.transform);
        christmas.AddComponent<ChristmasCostumesPopUpManager>().christmasButton = christmasButton;

        for (int frame = 0; frame < 10; frame++)
            PlayerLoop.RunFrame(0.25f);

        Object.Destroy(boot);
        PlayerLoop.RunFrame(0.25f);
    }
}
