/// <summary>
/// Holds one row of level data as plain public integer fields.
/// </summary>
public class RefLevel
{
	public int    MAP_LV;
	public int    MAP_GR_IMG;
	public int    MAP_M1;
	public int    MAP_M2;
	public int    MAP_M3;
	public int    MAP_M4;
	public int    MAP_M5;
	public int    MAP_ETC;

}
