using System;
using System.Linq;
using System.Collections.Generic;
using PriraRio;

namespace ObriVik
{
	/// <summary>
	/// This class will be used to maintain a cache of the ColoredApplicationBWC objects which is used in the PerDeviceDialog.
	/// It will mainatin all ColoredApplicationBWC objects handed out from it (in "live" dictionaries) as well as ColoredApplicationBWC
	/// objects which have been returned to it (in "free" dictionaries).  When the PerDeviceDialog finishes constructing the
	/// listview control containing these objects, it requests a ColoredApplicationBWC object from this cache.
	/// Each time the data is refreshed, the PerDeviceDialog returns the ColoredApplicationBWC objects (via the FreeColoredApplicationBWC method)
	/// back to the cache, and then requests fresh versions of them from the cache.  This supports supressing a memory leak in the ColoredApplicationBWC
	/// class due to calling Dispose on Font objects while the control is still alive, and also allows us to reduce memory utilization by only
	/// allocating ColoredApplicationBWC objects on an as needed. Hence all the machinations to track their creation time and then delete the oldest
	/// ones if we get close to some limit.
	/// </summary>
	internal class ColoredApplicationBWCObjectCache : IColoredApplicationBWCObjectCache
	{
		private const int _iInitialSizeOfCache = 100; // Initial number of ColoredApplicationBWC objects to create
		/// <summary>
		/// Pruning runs only once the free count exceeds this, so the free set can briefly hold 701
		/// entries before dropping back to 601.
		/// </summary>
		private const int _iMAXSizeFreeCache = 700; // Maximum number of "free" ColoredApplicationBWC objects to keep
		/// <summary>
		/// GarbageCollect indexes the sorted list up to this count, so it must not exceed
		/// _iMAXSizeFreeCache + 1 or the loop runs past the end of the list.
		/// </summary>
		private const int _iChunkSizeToFree = 100; // Number of ColoredApplicationBWC objects to free each GarbageCollect call

		// Keeps track of the ColoredApplicationBWC objects which are currently "alive", hashed by a string key
		private Dictionary<string, ColoredApplicationBWC> _dictionaryStringToColoredApplicationBWC_Alive = new Dictionary<string, ColoredApplicationBWC>();

		// Keeps track of the ColoredApplicationBWC objects which have returned to us or have never been taken from the cache, hashed by a string key
		private Dictionary<string, ColoredApplicationBWCObjectAndTimeFreed> _dictionaryStringToColoredApplicationBWC_Free = new Dictionary<string, ColoredApplicationBWCObjectAndTimeFreed>();

		// The string used to hash the ColoredApplicationBWC objects in the Free dictionary
		// Kept as a another dictionary to give fast lookup from a ColoredApplicationBWC object to the string used to look it up in the Free dictionary
		private Dictionary<ColoredApplicationBWC, string> _dictionaryColoredApplicationBWCToString = new Dictionary<ColoredApplicationBWC, string>();

		/// <summary>
		/// Initializes a new instance of the ColoredApplicationBWCObjectCache class.
		/// </summary>
		public ColoredApplicationBWCObjectCache()
		{
			// Create the initial objects and add to the "free" dictionaries
			for (int i = 0; i < _iInitialSizeOfCache; i++)
			{
				ColoredApplicationBWC coloredApplicationBWC = new ColoredApplicationBWC();

				// The reverse map lets DeleteFromFree find a control's key without scanning; both
				// maps must be updated together or entries leak in one of them.
				_dictionaryColoredApplicationBWCToString.Add(coloredApplicationBWC, i.ToString());
				// The initial keys are "0" to "99". A caller key that equals one of these takes
				// that control directly, with no Clear call.
				_dictionaryStringToColoredApplicationBWC_Free.Add(i.ToString(), new ColoredApplicationBWCObjectAndTimeFreed()
				                                                                {
				                                                                	coloredApplicationBWC = coloredApplicationBWC,
				                                                                	dateTimeFreed = DateTime.Now
				                                                                });
			}
		}

		/// <summary>
		/// Removes teh specified ColoredApplicationBWC object from the free dictionaries.
		/// </summary>
		/// <param name="coloredApplicationBWC">ColoredApplicationBWC object to remove</param>
		private void DeleteFromFree(ColoredApplicationBWC coloredApplicationBWC)
		{
			string strKey;
			
			// A control missing from the reverse map is left in the free dictionary, so it keeps
			// living there.
			if (_dictionaryColoredApplicationBWCToString.TryGetValue(coloredApplicationBWC, out strKey))
			{
				_dictionaryStringToColoredApplicationBWC_Free.Remove(strKey);
				_dictionaryColoredApplicationBWCToString.Remove(coloredApplicationBWC);
			}
		}

		/// <summary>
		/// Removes the oldest ColoredApplicationBWC object from the Free dictionaries and returns it
		/// </summary>
		/// <returns>The oldest ColoredApplicationBWC object avaliable in the "free" dictionaries</returns>
		private ColoredApplicationBWC RemoveColoredApplicationBWC_OldestFree()
		{
			ColoredApplicationBWC coloredApplicationBWCReturn = null;

			if ((_dictionaryStringToColoredApplicationBWC_Free.Count() > 0))
			{
				List<ColoredApplicationBWCObjectAndTimeFreed> listValues = _dictionaryStringToColoredApplicationBWC_Free.Values.ToList();
				// This is a full sort of the free set on every call, costing O(n log n) for up to
				// about 700 entries, to find only the oldest one.
				listValues.Sort(delegate(ColoredApplicationBWCObjectAndTimeFreed obj1, ColoredApplicationBWCObjectAndTimeFreed obj2) { return obj1.dateTimeFreed.CompareTo(obj2.dateTimeFreed); });

				// After sorting in ascending order, index 0 holds the earliest freed control, so
				// the least recently used one is recycled.
				coloredApplicationBWCReturn = listValues[0].coloredApplicationBWC;
				DeleteFromFree(coloredApplicationBWCReturn);
			}

			return coloredApplicationBWCReturn;
		}

		/// <summary>
		/// Frees "_iChunkSizeToFree" ColoredApplicationBWC objects if free list is over the limit defined by "_iMAXSizeFreeCache".  Frees off the oldest ones.
		/// </summary>
		private void GarbageCollect()
		{
			if (_dictionaryStringToColoredApplicationBWC_Free.Count() > _iMAXSizeFreeCache)
			{
				List<ColoredApplicationBWCObjectAndTimeFreed> listValues = _dictionaryStringToColoredApplicationBWC_Free.Values.ToList();
				listValues.Sort(delegate(ColoredApplicationBWCObjectAndTimeFreed obj1, ColoredApplicationBWCObjectAndTimeFreed obj2) { return obj1.dateTimeFreed.CompareTo(obj2.dateTimeFreed); });

				// This only removes cache references; the dropped controls are not disposed here.
				for (int i = 0; i < _iChunkSizeToFree; i++)
				{
					ColoredApplicationBWC coloredApplicationBWC = listValues[i].coloredApplicationBWC;

					DeleteFromFree(coloredApplicationBWC);
				}
			}
		}

		/// <summary>
		/// Attempts to locate a ColoredApplicationBWC object from the cache (or create a new one if one if not found and bCreateIfNotFound is true)
		/// </summary>
		/// <param name="strKey">Key hashing the ColoredApplicationBWC object.</param>
		/// <param name="bCreateIfNotFound">
		/// true: Create a new ColoredApplicationBWC object (or reuse one from Free list) if not found
		/// false: Return null if not found.  Note that in this mode objects even in the Free dictionaries will not be returned as their
		/// visible values would contain garbage.
		/// </param>
		/// <returns>The ColoredApplicationBWC object referenced by the key.  Null if not found and not created.</returns>
		public ColoredApplicationBWC GetColoredApplicationBWC(string strKey, bool bCreateIfNotFound = true)
		{
			ColoredApplicationBWC coloredApplicationBWCReturn = null;

			// A control that is alive under this key is returned unchanged, so two users of the
			// same key share one control.
			if (!_dictionaryStringToColoredApplicationBWC_Alive.TryGetValue(strKey, out coloredApplicationBWCReturn))
			{
				// Not found.  Create
				if (bCreateIfNotFound)
				{
					ColoredApplicationBWCObjectAndTimeFreed coloredApplicationBWCObjectAndTimeFreed;

					// See if available in the Free dictionaries
					if (_dictionaryStringToColoredApplicationBWC_Free.TryGetValue(strKey, out coloredApplicationBWCObjectAndTimeFreed))
					{
						// Free object still exists so move out of the Free dictionaries and into the Live dictionaries
						coloredApplicationBWCReturn = coloredApplicationBWCObjectAndTimeFreed.coloredApplicationBWC;
						// Only the free entry is removed here. The reverse map entry for this key
						// stays, so the later Add on the alive path is skipped for it.
						_dictionaryStringToColoredApplicationBWC_Free.Remove(strKey);
						_dictionaryStringToColoredApplicationBWC_Alive.Add(strKey, coloredApplicationBWCObjectAndTimeFreed.coloredApplicationBWC);
					}
					else
					{
						// Find the oldest free ColoredApplicationBWC object and move it out of the free dictionaries.
						coloredApplicationBWCReturn = RemoveColoredApplicationBWC_OldestFree();

						// If non is avaliable then allocate a new ColoredApplicationBWC object and add it to the cache dictionaries
						if (coloredApplicationBWCReturn == null)
						{
							// None found so create
							coloredApplicationBWCReturn = new ColoredApplicationBWC();
						}
						else
						{
							// Old one brought back.  Clear settings
							coloredApplicationBWCReturn.Clear();
						}

						_dictionaryStringToColoredApplicationBWC_Alive.Add(strKey, coloredApplicationBWCReturn);
						// Add throws if the control already has a reverse map entry, so a recycled
						// control must have left the map through DeleteFromFree first.
						_dictionaryColoredApplicationBWCToString.Add(coloredApplicationBWCReturn, strKey);
					}
				}
			}

			return coloredApplicationBWCReturn;
		}

		/// <summary>
		/// Frees the ColoredApplicationBWC object back to the cache
		/// </summary>
		/// <param name="strKey">Key hashing the ColoredApplicationBWC object</param>
		public void FreeColoredApplicationBWC(string strKey)
		{
			ColoredApplicationBWC coloredApplicationBWC = null;

			// Freeing an unknown or already freed key does nothing, but pruning still runs.
			if (_dictionaryStringToColoredApplicationBWC_Alive.TryGetValue(strKey, out coloredApplicationBWC))
			{
				// Move the returned object from the live to the free dictionaries but do NOT Dispose of it
				_dictionaryStringToColoredApplicationBWC_Alive.Remove(strKey);
				// Add throws if the key is already in the free set, so the same key must not be
				// alive and free at once.
				_dictionaryStringToColoredApplicationBWC_Free.Add(strKey, new ColoredApplicationBWCObjectAndTimeFreed()
				                                                          {
				                                                          	coloredApplicationBWC = coloredApplicationBWC,
				                                                          	dateTimeFreed = DateTime.Now
				                                                          });
			}

			// Pruning runs on every free call, even when nothing was moved, which keeps the free
			// set bounded.
			GarbageCollect();
		}

		/// <summary>
		/// Disposes and removes all ColoredApplicationBWC objects in the both the Free and Alive dictionaries and clears the dictionaries
		/// </summary>
		public void Clear()
		{
			// Both alive and free controls are disposed, so any control still held by a caller
			// becomes unusable after Clear.
			foreach (ColoredApplicationBWC coloredApplicationBWC in _dictionaryStringToColoredApplicationBWC_Alive.Values)
			{
				if (coloredApplicationBWC != null)
				{
					coloredApplicationBWC.Dispose();
				}
			}

			foreach (ColoredApplicationBWCObjectAndTimeFreed coloredApplicationBWCObjectAndTimeFreed in _dictionaryStringToColoredApplicationBWC_Free.Values)
			{
				if (coloredApplicationBWCObjectAndTimeFreed != null)
				{
					if (coloredApplicationBWCObjectAndTimeFreed.coloredApplicationBWC != null)
					{
						coloredApplicationBWCObjectAndTimeFreed.coloredApplicationBWC.Dispose();
					}
				}
			}

			// The dictionaries are emptied only after every control has been disposed, so a later
			// Get will create new controls.
			_dictionaryStringToColoredApplicationBWC_Alive.Clear();
			_dictionaryStringToColoredApplicationBWC_Free.Clear();
			_dictionaryColoredApplicationBWCToString.Clear();
		}
	}
}
