/// <summary>
/// Takes one CSV row, already split into its fields, as MADUtils.CSVLoad hands it on.
/// </summary>
public delegate void AddDictionary(string[] str);
