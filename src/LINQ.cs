/*
 * Gives each thread its own Random, seeded from the tick count and thread ID. Also adds list
 * helpers: an in-place shuffle, and PopAt, which removes and returns one item.
 */
using System;
using System.Collections.Generic;

public static class ThreadSafeRandom
{
    [ThreadStatic]
    private static Random Local;

    public static Random ThisThreadsRandom
    {
        get
        {
            return Local ?? (Local = new Random(unchecked(Environment.TickCount * 31 + System.Threading.Thread.CurrentThread.ManagedThreadId)));
        }
    }
}

static class MyExtensions
{
    public static void Shuffle<T>(this List<T> list)
    {
        int n = list.Count;
        while (n > 1)
        {
            n--;
            // k ranges over 0..n, so an item may stay in place.
            int k = ThreadSafeRandom.ThisThreadsRandom.Next(n + 1);
            T value = list[k];
            list[k] = list[n];
            list[n] = value;
        }
    }

	public static T PopAt<T>(this List<T> list, int index){
		T r = list[index];
		list.RemoveAt(index);
		return(r);
	}
}
