using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Picks a walk animation and facing from the nav agent's moving direction, but only while the
/// animator is in the walking state.
/// </summary>
public class CharacterMovement : MonoBehaviour {

	/// <summary>
	/// Hashed once so the per-frame state check compares ints instead of strings.
	/// </summary>
	private static int walkState = Animator.StringToHash ("Walking");
	private static int begState = Animator.StringToHash ("Begging");

	private enum Direction {
		LEFT,
		RIGHT,
		UP,
		DOWN
	}

	public bool isOutfit;

	private Animator animator;
	private PolyNavAgent agent;
	private Transform flippingGOTransf;
	private Direction direction;

	private List<GameObject> directionGOs = new List<GameObject> ();

	/// <summary>
	/// Flipping X mirrors the right-facing art so it serves for left-facing too.
	/// </summary>
	private Vector3 leftFacingScale = new Vector3 (-1, 1, 1);
	private Vector3 rightFacingScale = new Vector3 (1, 1, 1);

	void Start () {
		this.animator = GetComponent<Animator> ();
		this.agent = GetComponentInParent<PolyNavAgent> ();
		// Assumes this object has a parent, which also carries or sits under the PolyNavAgent.
		this.flippingGOTransf = this.transform.parent; // This is the GO that we will flip - contains mesh and outfits
	}
	
	void Update () {
		Vector2 movingDir = this.agent.movingDirection;
		// Facing is only updated in the walking state, so a begging or idle character keeps its
		// last orientation.
		if(this.animator.GetCurrentAnimatorStateInfo(0).shortNameHash == walkState) {
			// Get the angle in radians
			float theta = Mathf.Atan2(movingDir.y, movingDir.x);
			

			// Convert it into degrees
			float degrees = 180.0f/Mathf.PI * theta;
			// Then add 360 to turn negative results into positive ones
			if(degrees < 0) {
				// Maps Atan2's -180..180 range onto 0..360, e.g. -90 becomes 270, so the sector
				// checks below need no negative cases.
				degrees = 360 - Mathf.Abs(degrees);
			}

			string newAnimName = string.Empty;
			float xParam = 0.0f;
			float yParam = 0.0f;
			// Sectors: right covers 340..20 (wrapping through 0), down 200..340, left 160..200, up
			// 20..160. The order of the else-ifs matters because each branch only tests its lower
			// bound.
			if(degrees >= 340 || degrees < 20)  {
				newAnimName = "walk_R";
				direction = Direction.RIGHT;
				// The animator's x is the opposite sign of screen direction here: right sets -1
				// and left sets +1.
				xParam = -1f;
				if(!this.isOutfit) { // We don't need a scale modification for outfits so do nothing
					this.flippingGOTransf.localScale = rightFacingScale;
				} 
			} else if(degrees >= 200) {
				newAnimName = "walk_D";
				direction = Direction.DOWN;
				yParam = -1f;
				// Moving up and down is unaffected by scene object orientation so we don't need to flip
			} else if(degrees >= 160) {
				// Left reuses the right-walk clip and relies on the negative X scale to mirror it.
				newAnimName = "walk_R";
				direction = Direction.LEFT;
				xParam = 1f;
				if(!this.isOutfit) { // We don't need a scale modification for outfits so do nothing
					this.flippingGOTransf.localScale = leftFacingScale;
				}
			} else if(degrees >= 20) {
				newAnimName = "walk_U";
				direction = Direction.UP;
				yParam = 1f;
				// Moving up and down is unaffected by scene object orientation so we don't need to flip
			}

			// Only one of x or y is nonzero at a time, so the blend always picks a pure cardinal
			// direction.
			this.animator.SetFloat("x",xParam);
			this.animator.SetFloat("y",yParam);
		}
	}

}
