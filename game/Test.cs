/*
 * Draws three on-screen test buttons that log data from the DataTableManager singleton: a weapon
 * name and language texts looked up by idid, and the first two values that GetWeaponData(10, 3)
 * returns.
 */
using UnityEngine;

public class Test : MonoBehaviour
{
	/// <summary>
	/// This is the lookup index for refWeapon and refLanguage, so it must exist in both.
	/// </summary>
	public int idid;

	public string Name;

	// Use this for initialization
	void Start()
	{

	}
	
	void OnGUI ()
	{
		if (GUI.Button(new Rect(0, 0, 100, 100),"ITEM NAME"))
			Debug.Log(DataTableManager.Instance.refWeapon[idid].ITEM_NAME);


		if (GUI.Button(new Rect(100, 0, 100, 100),"result"))
		{

			// GetWeaponData is called once for each value read.
			float dam	= DataTableManager.Instance.GetWeaponData(10,3)[0];
			float at_spped = DataTableManager.Instance.GetWeaponData(10,3)[1];
			Debug.Log("dam = " + dam + "\nat_spped = " + at_spped);
		}

		if (GUI.Button(new Rect(100, 100, 100, 100), "Language"))
		{
			Debug.Log(DataTableManager.Instance.refLanguage[idid].EN);
			Debug.Log(DataTableManager.Instance.refLanguage[idid].KO);
			Debug.Log(DataTableManager.Instance.refLanguage[idid].RU);
			Debug.Log(DataTableManager.Instance.refLanguage[idid].JP);
		}


		
		
		
	}
	
}
