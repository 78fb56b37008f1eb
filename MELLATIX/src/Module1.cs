/*
 * The C runtime's pseudo-random numbers and clock, for the code that was written against them.
 */
using System;

public static class Module1
{
	private static uint holdrand = 1;

	public static void srand(uint seed)
	{
		holdrand = seed;
	}

	public static int rand()
	{
		holdrand = holdrand * 214013 + 2531011;
		return (int)((holdrand >> 16) & 0x7fff);
	}

	public static long _time64(int timer)
	{
		return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
	}
}
