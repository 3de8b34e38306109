using UnityEngine;

/// <summary>
/// One-shot costume change effect that removes its own object once every particle, including those
/// in child systems, has finished.
/// </summary>
public class CostumeChangeFX : MonoBehaviour {

	private ParticleSystem particles;

	// Use this for initialization
	void Start () {
		this.particles = GetComponent<ParticleSystem> ();
	}
	
	// Update is called once per frame
	void Update () {
		// IsAlive(true) includes child systems, so the object is not destroyed while any child is
		// still emitting.
		if(this.isActiveAndEnabled && !this.particles.IsAlive (true)) {
			Destroy(this.gameObject);
		}
	}
}
