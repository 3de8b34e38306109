/*
 * Strange command whose execution loads the scene named Game by name through
 * Application.LoadLevel, replacing the current scene.
 */
using strange.extensions.command.impl;
using UnityEngine;

namespace TabTale
{
    public class MatchStartedCommand : Command
    {
        [Inject]
        public MatchStateData matchDataParam { get; set; }

        public override void Execute()
        {
            // Load the game scene
			Application.LoadLevel("Game");
        }
    }
}
