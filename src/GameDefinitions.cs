using TabTale;

public static class GameDefinitions
{
	public enum GameModes
	{
		NORMAL
	}
}

public class TutorialLevel
{
	public enum TutorialLevelType
	{
		NONE
	}

	/// <summary>
	/// One step of a level's tutorial.
	/// </summary>
	public class TutorialStep
	{
	}
}

/// <summary>
/// A level's visual style, by id.
/// </summary>
public class VisualStyleConfigData : IConfigData
{
	public string id;

	public string GetTableName()
	{
		return "visual_style_config";
	}
}
