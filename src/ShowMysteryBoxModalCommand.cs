/*
 * Command that logs a message and then queues the mystery box reward view prefab in the modality
 * manager, passing the injected MysteryBoxData to it as the modal's data.
 */
using TabTale;

public class ShowMysteryBoxModalCommand : GameCommand
{
	[Inject]
	public MysteryBoxData mbData { get; set; }

	[Inject]
	public IModalityManager modalityManager { get; set; }


	public override void Execute ()
	{
		this.logger.Log (Tag, "Attempting to display mystery box modal");
		modalityManager.Add(new AppModalHandle<MysteryBoxData>("Prefabs/MysteryBox/MysteryBoxRewardView", mbData), true, true);
		return;
	}
}
