// Stand-in for the PolyNav navigation agent (third-party): it only holds the direction it moves in, set
// by whoever moves it.
using UnityEngine;

public class PolyNavAgent : MonoBehaviour
{
    public Vector2 movingDirection;
}
