/*
 * Small shared helpers for coroutines, readable log text, array joining, byte serialization and
 * random keys.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using UnityEngine;
using uLink;
using uLobby;

internal static class Utilities
{
    // Starts a coroutine running its code inside the lobby.
    internal static Coroutine StartCoroutine2(IEnumerator code)
    {
        return InternalHelper.LobbyObject().StartCoroutine(code);
    }

    internal static string JoinArray<T>(T[] array)
    {
        // Elements are joined with a comma and a space, so {1, 2, 3} gives "1, 2, 3"; a null
        // element throws when ToString is called.
        return string.Join(", ",
            (from i in array select i.ToString()).ToArray());
    }

    internal static string JoinList<T>(IList<T> array)
    {
        return JoinArray(array.ToArray());
    }

    internal static string DescribeBytes(byte[] array)
    {
        // An empty array gives "[none]" and a 3-byte one gives "[3 bytes]".
        return (array.Length == 0 ? "[none]" : "[" + array.Length.FormatCount("byte") + "]");
    }

    internal static T[] ConcatArrays<T>(T[] array1, T[] array2)
    {
        T[] newArray = new T[array1.Length + array2.Length];

        Array.Copy(array1, 0, newArray, 0, array1.Length);
        Array.Copy(array2, 0, newArray, array1.Length, array2.Length);

        return newArray;
    }

    internal static byte[] SerializeToBytes(object[] values)
    {
        BitStream stream = new BitStream(true);
        ObjectSerializer.Encode(stream, values);
        return stream._data;
    }

    internal static string GenerateRandomKey(int bytes)
    {
        byte[] secretBytes = new byte[bytes];

        var provider = RandomNumberGenerator.Create();
        provider.GetBytes(secretBytes);

        // Base64 output holds 4 characters per 3 bytes, rounded up, so 16 bytes give a
        // 24-character key.
        return Convert.ToBase64String(secretBytes);
    }

    // Returns for instance "2 items" if input is (2, "item").
    internal static string FormatCount(this int n, string str)
    {
        // Only exactly 1 stays singular, so 0 gives "0 items" and -1 gives "-1 items".
        return n + " " + str + (n != 1 ? "s" : "");
    }
}
