/*
 * Splits a text asset into lines and passes each line's comma-separated fields to the callback.
 */
using UnityEngine;
using UnityEngine.UI;

public class MADUtils {

	public static void CSVLoad(TextAsset csvFile, AddDictionary addDictionary) {
		var lines = csvFile.text.Split('\n');


		string[] lineDatas = null;

		// Starts at 1, so the header row is skipped.
		for (int i = 1; i < lines.Length; i++) {

			lineDatas = lines[i].Split(',');
			addDictionary(lineDatas);

		}
	}
	public static void DataTableToList() {
	}
}
