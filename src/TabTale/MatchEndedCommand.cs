/*
 * Strange command whose execution loads the scene named Map through Application.LoadLevel.
 */
using UnityEngine;

namespace TabTale
{
	public class MatchEndedCommand : strange.extensions.command.impl.Command
	{
		public MatchEndedCommand ()
		{
		}

		public override void Execute ()
		{
			// Load the map scene
			Application.LoadLevel("Map");
		}
	}
}
