/*
 * Stores objects in PlayerPrefs as TripleDES-encrypted JSON in Base64, under a key name derived
 * from an MD5 hash. Init must run first, because every encrypt and decrypt uses the shared static
 * secret. SetClass and GetClass pair for stored data, while GetStringData and GetClass_String
 * apply the same transform to strings without touching PlayerPrefs.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.Text;
using JsonFx.Json;

public class PlayerPrefsPro2 {

	private static byte[] secret;
	
	public static void Init(string secretKey) 
	{
		MD5 md5 = new MD5CryptoServiceProvider();
		// MD5 yields 16 bytes, a valid TripleDES key length, so any secretKey string maps to a
		// usable key.
		secret = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(secretKey));
	}

	/// <summary>
	/// Returns the Base64 ciphertext of value's JSON without storing it; GetClass_String reverses
	/// it with the same secret.
	/// </summary>
	public static string GetStringData(string key, object value)
	{
		MD5 md5 = MD5.Create();
		byte[] UKey = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
		string mdKey = UTF8Encoding.UTF8.GetString(UKey);

		string jsonString = JsonWriter.Serialize(value);
		byte[] jsonBytes = UTF8Encoding.UTF8.GetBytes(jsonString);
			
		TripleDES tdes = new TripleDESCryptoServiceProvider();
		tdes.Key = secret;
		tdes.Mode = CipherMode.ECB;
			
		ICryptoTransform ict = tdes.CreateEncryptor();
		byte [] transformed = ict.TransformFinalBlock(jsonBytes, 0, jsonBytes.Length);
		return System.Convert.ToBase64String(transformed);
	}

	/// <summary>
	/// Gets the string Intro class data.
	/// </summary>
	/// <returns>The class string data.</returns>
	/// <param name="key">Key.</param>
	public static T GetClass_String<T>(string key , string IntoStringData_) 
	{
		byte[] str_byte = System.Convert.FromBase64String(IntoStringData_);
			
		TripleDES tdes = new TripleDESCryptoServiceProvider();
		tdes.Key = secret;
		tdes.Mode = CipherMode.ECB;
			
		ICryptoTransform ict = tdes.CreateDecryptor();
		// The input must come from GetStringData under the same secret, or the decryption or the
		// JSON read can fail.
		byte [] transformed = ict.TransformFinalBlock(str_byte, 0, str_byte.Length);
		string mds = Encoding.UTF8.GetString(transformed);
			
		return JsonReader.Deserialize<T>(mds);
	}
		
	/// <summary>
	/// Sets the Class Data 
	/// </summary>
	/// <param name="key">Key.</param>
	/// <param name="value">Value.</param>
	public static void SetClass(string key, object value)
	{
		MD5 md5 = MD5.Create();
		byte[] UKey = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
		// The 16 hash bytes are decoded as UTF8 to form the stored key name; GetClass, HasKey and
		// DeleteKey repeat this exact derivation, so they find the same entry.
		string mdKey = UTF8Encoding.UTF8.GetString(UKey);

		string jsonString = JsonWriter.Serialize(value);
		byte[] jsonBytes = UTF8Encoding.UTF8.GetBytes(jsonString);
		
		TripleDES tdes = new TripleDESCryptoServiceProvider();
		tdes.Key = secret;
		tdes.Mode = CipherMode.ECB;
		
		ICryptoTransform ict = tdes.CreateEncryptor();
		byte [] transformed = ict.TransformFinalBlock(jsonBytes, 0, jsonBytes.Length);
		string str = System.Convert.ToBase64String(transformed);
		
		PlayerPrefs.SetString(mdKey,str);
	}

	public static T GetClass<T>(string key) 
	{
			MD5 md5 = MD5.Create();
			byte[] UKey = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
			string mdKey = UTF8Encoding.UTF8.GetString(UKey);
			
			string str = PlayerPrefs.GetString(mdKey);
			byte[] str_byte = System.Convert.FromBase64String(str);
			
			TripleDES tdes = new TripleDESCryptoServiceProvider();
			tdes.Key = secret;
			tdes.Mode = CipherMode.ECB;
			
			ICryptoTransform ict = tdes.CreateDecryptor();
			byte [] transformed = ict.TransformFinalBlock(str_byte, 0, str_byte.Length);
			string mds = Encoding.UTF8.GetString(transformed);
			
			// T must match the shape SetClass serialized for JsonReader to map the fields back.
			return JsonReader.Deserialize<T>(mds);
	}
	
	public static bool HasKey(string key) 
	{
		MD5 md5 = MD5.Create();
		byte[] UKey = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
		string mdKey = UTF8Encoding.UTF8.GetString(UKey);
		
		return PlayerPrefs.HasKey(mdKey);
	}
	
	public static void DeleteKey(string key) 
	{
		MD5 md5 = MD5.Create();
		byte[] UKey = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
		string mdKey = UTF8Encoding.UTF8.GetString(UKey);
		
		PlayerPrefs.DeleteKey(mdKey);
	}
	
	public static void DeleteAll()
	{
		// Clears every PlayerPrefs entry, not only those written through this class.
		PlayerPrefs.DeleteAll();
	}
}
