using UnityEngine;

public class ItemManager : MonoBehaviour {
	
	public GameObject[] Item;
	
	
	public static ItemManager instance;
	// Use this for initialization
	void Start () {
		instance = this;
	}
	
	
}
