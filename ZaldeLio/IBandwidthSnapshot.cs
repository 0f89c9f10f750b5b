/*
 * Holds settable Bandwidth and Rate longs plus a read-only LastSnapshot time.
 */
using System;

namespace ZaldeLio
{
public interface IBandwidthSnapshot
{
	long Bandwidth
	{
		get;
		set;
	}

	long Rate
	{
		get;
		set;
	}

	DateTime LastSnapshot
	{
		get;
	}

	string ToString();
}
}
