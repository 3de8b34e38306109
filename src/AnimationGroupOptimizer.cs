/*
 * On start, registers with the game; when given an animation name, activates only the groups whose
 * clip has that name, hiding the others.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class AnimationGroupToggleData {
    public Transform animationGroup;
    public AnimationClip animationClip;

    public AnimationGroupToggleData() { }
}

public class AnimationGroupOptimizer : MonoBehaviour {
    public List<AnimationGroupToggleData> animations = new List<AnimationGroupToggleData>();
    public List<Transform> alwaysVisible = new List<Transform>();

    public AnimationGroupOptimizer() { }

    void Start () {
        Game.game.AddAnimationGroupOptimizer(this);
	}
    void Update () {

	}

    public void Toggle(string animationName) {
        foreach (var group in animations) {
            // A group listed in alwaysVisible stays active even when its clip name doesn't match.
            group.animationGroup.gameObject.SetActive(group.animationClip.name == animationName || alwaysVisible.Contains(group.animationGroup));
        }
    }
}
