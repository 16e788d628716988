using UnityEngine;

namespace uLobby
{
	/// <summary>
	/// The library's log: a line is written when its level is within level and its flags within flags.
	/// </summary>
	public static class Log
	{
		public static LogLevel level = LogLevel.Warning;
		public static LogFlags flags = LogFlags.All;

		public static void Debug(LogFlags flags, params object[] args) { Write(LogLevel.Debug, flags, args); }
		public static void Info(LogFlags flags, params object[] args) { Write(LogLevel.Info, flags, args); }
		public static void Warning(LogFlags flags, params object[] args) { Write(LogLevel.Warning, flags, args); }
		public static void Error(LogFlags flags, params object[] args) { Write(LogLevel.Error, flags, args); }

		private static void Write(LogLevel lineLevel, LogFlags lineFlags, object[] args)
		{
			if (lineLevel > level || (lineFlags & flags) == 0)
				return;
			string text = "uLobby: " + LogUtility.ToString(args);
			if (lineLevel <= LogLevel.Warning)
				UnityEngine.Debug.LogWarning(text);
			else
				UnityEngine.Debug.Log(text);
		}
	}

	public static class Protocol
	{
		public enum ResourceMessageCode : byte
		{
			ResourceRegistration = 1,
			ResourceCompleteSynchronization = 2,
			ResourceDeltaSynchronization = 3,
			ClearResourceValue = 4
		}
	}

	/// <summary>
	/// Writes values with their types, so they can be read back without knowing them.
	/// </summary>
	internal static class ObjectSerializer
	{
		internal static void Encode(uLink.BitStream stream, object value)
		{
			stream.Write<object>(value);
		}

		internal static object Decode(uLink.BitStream stream)
		{
			return stream.Read<object>();
		}
	}

	/// <summary>
	/// The library's own behaviour, on a persistent object, that runs its coroutines (requests and the like).
	/// </summary>
	internal static class InternalHelper
	{
		private static LobbyHelper helper;

		internal static MonoBehaviour GetHelper()
		{
			if (helper == null)
			{
				var gameObject = new GameObject("uLobby");
				Object.DontDestroyOnLoad(gameObject);
				helper = gameObject.AddComponent<LobbyHelper>();
			}
			return helper;
		}

		internal static MonoBehaviour LobbyObject()
		{
			return GetHelper();
		}
	}

	internal sealed class LobbyHelper : MonoBehaviour
	{
	}
}

/// <summary>
/// Argument and state checks: each throws when its condition is false. DebugAssert checks in debug builds only.
/// </summary>
internal static class Check
{
	internal static void State(bool condition, string message) { if (!condition) throw new System.InvalidOperationException(message); }
	internal static void That(bool condition, string message) { State(condition, message); }
	internal static void Preconditions(bool condition, string message) { State(condition, message); }
	internal static void Assert(bool condition, string message) { if (!condition) throw new System.InvalidOperationException("Assertion failed: " + message); }
	[System.Diagnostics.Conditional("DEBUG")]
	internal static void DebugAssert(bool condition, string message) { Assert(condition, message); }
	internal static void NotNull(object value, string name) { if (value == null) throw new System.ArgumentNullException(name); }
	internal static void ArgumentNotNull(object value, string name) { NotNull(value, name); }
	internal static void Argument(bool condition, string message) { if (!condition) throw new System.ArgumentException(message); }
	internal static void ArgumentValid(bool condition, string message) { Argument(condition, message); }
}
