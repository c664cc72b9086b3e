/*
 * Lowers _DissolvePower on the renderer's material every frame, starting from 0.65, and stops once
 * the stored value falls below -0.5.
 */
using UnityEngine;

public class DissolveOnSceneLoad : MonoBehaviour {
	private float sliceAmount;
	private bool dissolve;
	public float dissolveSpeed = 0.1f;

	// Use this for initialization
	void Start () {
		dissolve = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (dissolve == true) {
			sliceAmount -= Time.deltaTime * dissolveSpeed;
			// sliceAmount only decreases. With sin(0.9) ≈ 0.783 and a speed of 0.1, the value
			// reaches -0.5 after about 14.7 seconds.
			transform.GetComponent<Renderer> ().material.SetFloat ("_DissolvePower", 0.65f + Mathf.Sin (0.9f) * sliceAmount);

			if (GetComponent<Renderer> ().material.GetFloat ("_DissolvePower") < -0.5f) {
				dissolve = false;
			}
		}
	}
}
