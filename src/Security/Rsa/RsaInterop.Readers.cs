using System;
using System.Runtime.CompilerServices;

namespace Security.Rsa
{
	internal sealed partial class RsaInterop
	{
		// Each reader keeps its value once read, with a flag that it has been read.
		private static String firstWmiValueCache;
		private static bool firstWmiValueLoaded;
		private static String trimmedWmiValueCache;
		private static bool trimmedWmiValueLoaded;
		private static String registryValueCache;
		private static bool registryValueLoaded;
		private static String combinedFieldsCache;
		private static bool combinedFieldsLoaded;
		private static String secondaryValueCache;
		private static bool secondaryValueLoaded;
		private static String cachedSourceName;
		private static bool cachedSourceNameLoaded;
		private static String alternateValueCache;
		private static bool alternateValueLoaded;

		/// <summary>
		/// The untrimmed value that ReadWmiValueTrimmed tries first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ReadBaseWmiValue()
		{
			return ReadFirstWmiValue();
		}

		/// <summary>
		/// The uncached reads that ReadSecondarySource and ReadCachedSourceName keep, as
		/// ReadCachedWmiValue keeps ReadWmiValueAlternate.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object LoadSecondaryValue()
		{
			return ReadWmiInstanceProperty();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object LoadSourceName()
		{
			return ReadWmiPropertyScan();
		}

		/// <summary>
		/// The three parts of the combined fingerprint: the three cached values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ReadPrimaryPart()
		{
			return ReadCachedSourceName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ReadSecondaryPart()
		{
			return ReadSecondarySource();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ReadTertiaryPart()
		{
			return ReadCachedWmiValue();
		}
	}
}
