/// <summary>
/// Holds one row of weapon data, mixing byte, int, float and string fields.
/// </summary>
public class RefWeapon
{
	public string 	ITEM_NAME;
	/// <summary>
	/// The byte fields hold only 0 to 255, so larger values cannot be stored in them.
	/// </summary>
	public byte 	ITEM_LVLIMIT;

	public byte		ITEM_RARITY;
	public byte 	ITEM_TYPE;
	public int 		ITEM_DAMAGE;
	public float 	ITEM_ATSPEED;
	public int 		ITEM_DPS;
	public byte 	ITEM_SP_NUM;
	public byte 	ITEM_SP_VALUE;
	public float 	ITEM_ATTACK_RANGE;
	public int 		ITEM_PRICE;
	public string	ITEM_ETC;

}
