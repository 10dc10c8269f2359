using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Listelerde karıştırma işlemi gerektiğinde bu script kullanılacak.
/// </summary>
public static class shuffleScript
{
    /// <summary>
    /// One shared generator for all calls, so calls in quick succession don't each create a new
    /// one.
    /// </summary>
    private static System.Random rng = new System.Random();
    /// <summary>
    /// Bir listeyi yerinde karıştırır.
    /// </summary>
    /// <typeparam name="T">tip</typeparam>
    /// <param name="list">karıştırılacak liste</param>
    public static void Shuffle<T>(this IList<T> list)
    {
        // Fisher–Yates: slot n swaps with a random k in 0..n while n counts down. Lists of 0 or 1
        // items stay unchanged.
        int n = list.Count;
        while (n > 1)
        {
            n--;
            int k = rng.Next(n + 1);
            T value = list[k];
            list[k] = list[n];
            list[n] = value;
        }
    }
}
