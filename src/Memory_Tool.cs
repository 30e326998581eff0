/*
 * Stores and reads ints, floats and strings in PlayerPrefs under prefixed keys, and deletes one
 * key or all of them.
 */
using UnityEngine;

/// <summary>
/// A PlayerPrefs wrapper that prefixes every key with keyPrefix, so "music" is stored as
/// "talretec_music". The getters return the default when the key is absent.
/// </summary>
public class Memory_Tool
{
	private static string keyPrefix = "talretec_";

	public static void ClearMemory()
	{
		// DeleteAll removes every PlayerPrefs key, prefixed or not, so any other data kept there
		// is lost too.
		PlayerPrefs.DeleteAll();
	}

	public static void ClearMemory(string name)
	{
		string key = Memory_Tool.keyPrefix + name;
		// An absent key is skipped, so clearing a name that was never set does nothing.
		if (PlayerPrefs.HasKey(key))
		{
			PlayerPrefs.DeleteKey(key);
		}
	}

	public static bool HasMemory(string name)
	{
		string key = Memory_Tool.keyPrefix + name;
		return PlayerPrefs.HasKey(key);
	}

	public static void SetString(string name, string value)
	{
		string key = Memory_Tool.keyPrefix + name;
		PlayerPrefs.SetString(key, value);
	}

	public static string GetString(string name, string defaultvalue = "")
	{
		string key = Memory_Tool.keyPrefix + name;
		if (PlayerPrefs.HasKey(key))
		{
			return PlayerPrefs.GetString(key);
		}
		return defaultvalue;
	}

	public static void SetInt(string name, int value)
	{
		string key = Memory_Tool.keyPrefix + name;
		PlayerPrefs.SetInt(key, value);
	}

	/// <summary>
	/// A stored -1 reads the same as a missing key. Callers that must tell them apart check
	/// HasMemory first, as SoundManager.InitMusic does.
	/// </summary>
	public static int GetInt(string name, int defaultvalue = -1)
	{
		string key = Memory_Tool.keyPrefix + name;
		if (PlayerPrefs.HasKey(key))
		{
			return PlayerPrefs.GetInt(key);
		}
		return defaultvalue;
	}

	public static void SetFloat(string name, float value)
	{
		string key = Memory_Tool.keyPrefix + name;
		PlayerPrefs.SetFloat(key, value);
	}

	public static float GetFloat(string name, float defaultvalue = -1f)
	{
		string key = Memory_Tool.keyPrefix + name;
		if (PlayerPrefs.HasKey(key))
		{
			return PlayerPrefs.GetFloat(key);
		}
		return defaultvalue;
	}
}
