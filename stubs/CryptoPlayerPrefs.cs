// Stand-in for the ZKW CryptoPlayerPrefs plug-in (not the plug-in): each value is kept through
// PlayerPrefs under the same key, unencrypted.
using UnityEngine;

namespace ZKWCryptoPlayerPrefs
{
	/// <summary>Holds the plug-in's namespace, which socialClick.cs imports.</summary>
	public static class CryptoPlayerPrefsNamespace { }
}

public static class CryptoPlayerPrefs
{
	public static int GetInt(string key, int defaultValue = 0) { return PlayerPrefs.GetInt(key, defaultValue); }
	public static void SetInt(string key, int value) { PlayerPrefs.SetInt(key, value); }
	public static float GetFloat(string key, float defaultValue = 0) { return PlayerPrefs.GetFloat(key, defaultValue); }
	public static void SetFloat(string key, float value) { PlayerPrefs.SetFloat(key, value); }
}

public static class CryptoPlayerPrefsX
{
	public static bool GetBool(string key, bool defaultValue = false) { return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0; }
	public static void SetBool(string key, bool value) { PlayerPrefs.SetInt(key, value ? 1 : 0); }
}
