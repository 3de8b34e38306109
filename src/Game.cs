using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's scene object: reachable as Game.game once it has woken. It keeps the animation group
/// optimizers and draws one random number a frame for the animators' picks.
/// </summary>
public class Game : MonoBehaviour
{
	public static Game game;

	public readonly List<AnimationGroupOptimizer> animationGroupOptimizers = new List<AnimationGroupOptimizer>();

	private readonly System.Random _random = new System.Random();
	private double _randomForThisFrame;

	void Awake()
	{
		game = this;
		_randomForThisFrame = _random.NextDouble();
	}

	void Update()
	{
		_randomForThisFrame = _random.NextDouble();
	}

	public void AddAnimationGroupOptimizer(AnimationGroupOptimizer optimizer)
	{
		animationGroupOptimizers.Add(optimizer);
	}

	/// <summary>
	/// An int in [0, count) from this frame's draw, so every call in one frame gets the same answer.
	/// </summary>
	public int randomForThisFrame(int count)
	{
		return (int)(_randomForThisFrame * count);
	}
}
