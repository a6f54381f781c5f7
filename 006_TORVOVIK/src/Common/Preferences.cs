/*
 * Gives the rest of the program typed access to stored preference values by passing each call
 * straight to GALNENIA.Utility.PreferencesUtils, with no caching or defaults of its own. Reads
 * have one method per type. Writes use SetValue overloads for bool, int, uint, long, ulong, double
 * and string only, so an sbyte, byte, short or ushort argument binds to the int overload through
 * C# implicit widening.
 */
namespace TORVOVIK.Common
{
	/// <summary>
	/// Thin typed facade over GALNENIA.Utility.PreferencesUtils. Each getter and setter forwards the key
	/// unchanged.
	/// </summary>
	public static class Preferences
	{
		public static bool GetBoolValue(string key)
		{
			return GALNENIA.Utility.PreferencesUtils.GetBoolValue(key);
		}

		/// <summary>
		/// The library names its 8-bit getters differently: sbyte is read through GetCharValue and,
		/// below, byte through GetUcharValue, and both results are returned without a cast.
		/// </summary>
		public static sbyte GetSbyteValue(string key)
		{
			return GALNENIA.Utility.PreferencesUtils.GetCharValue(key);
		}

		public static byte GetByteValue(string key)
		{
			return GALNENIA.Utility.PreferencesUtils.GetUcharValue(key);
		}

		public static short GetShortValue(string key)
		{
			return GALNENIA.Utility.PreferencesUtils.GetShortValue(key);
		}

		public static ushort GetUshortValue(string key)
		{
			return GALNENIA.Utility.PreferencesUtils.GetUshortValue(key);
		}

		public static int GetIntValue(string key)
		{
			return GALNENIA.Utility.PreferencesUtils.GetIntValue(key);
		}

		public static uint GetUintValue(string key)
		{
			return GALNENIA.Utility.PreferencesUtils.GetUintValue(key);
		}

		/// <summary>
		/// The 64-bit getters map to the library's GetLonglongValue and GetUlonglongValue.
		/// </summary>
		public static long GetLongValue(string key)
		{
			return GALNENIA.Utility.PreferencesUtils.GetLonglongValue(key);
		}

		public static ulong GetUlongValue(string key)
		{
			return GALNENIA.Utility.PreferencesUtils.GetUlonglongValue(key);
		}

		public static double GetDoubleValue(string key)
		{
			return GALNENIA.Utility.PreferencesUtils.GetDoubleValue(key);
		}

		public static string GetStringValue(string key)
		{
			return GALNENIA.Utility.PreferencesUtils.GetStringValue(key);
		}

		/// <summary>
		/// The overload is chosen by the static type of value, so an int variable holding 0 or 1 is
		/// stored through the int overload, not this bool one.
		/// </summary>
		public static void SetValue(string key, bool value)
		{
            GALNENIA.Utility.PreferencesUtils.SetValue(key, value);
		}

		public static void SetValue(string key, int value)
		{
            GALNENIA.Utility.PreferencesUtils.SetValue(key, value);
		}

		public static void SetValue(string key, uint value)
		{
            GALNENIA.Utility.PreferencesUtils.SetValue(key, value);
		}

		public static void SetValue(string key, long value)
		{
            GALNENIA.Utility.PreferencesUtils.SetValue(key, value);
		}

		public static void SetValue(string key, ulong value)
		{
            GALNENIA.Utility.PreferencesUtils.SetValue(key, value);
		}

		public static void SetValue(string key, double value)
		{
            GALNENIA.Utility.PreferencesUtils.SetValue(key, value);
		}

		public static void SetValue(string key, string value)
		{
            GALNENIA.Utility.PreferencesUtils.SetValue(key, value);
		}
	}
}
