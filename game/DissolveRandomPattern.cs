/*
 * Offsets _DissolveTex by a random amount on Awake, so each object's dissolve pattern differs.
 */
using UnityEngine;

public class DissolveRandomPattern : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		transform.GetComponent<Renderer> ().material.SetTextureOffset ("_DissolveTex", new Vector2 (Random.Range (1f, 10f), Random.Range (1f, 10f)));
	}
}
