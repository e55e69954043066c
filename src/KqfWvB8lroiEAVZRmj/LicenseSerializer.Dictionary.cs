/*
 * Keeps key/value pairs in insertion order. A Hashtable answers lookups by key, and an ArrayList
 * of DictionaryEntry holds the order. Count and positional access read the list, and both setters
 * write to both stores so they stay in step.
 */
using System;
using System.Collections;
using KqfWvB8lroiEAVZRmj;

namespace KqfWvB8lroiEAVZRmj
{
	sealed internal partial class LicenseSerializer
	{
		sealed internal partial class Dictionary : IDictionary, ICollection, IEnumerable
		{
			/// <summary>
			/// Lookup store from key to value; it must hold exactly the keys held in _keys.
			/// </summary>
			Hashtable _hashtable = new Hashtable();
			/// <summary>
			/// Despite its name, it holds whole DictionaryEntry items (key and value) in insertion
			/// order.
			/// </summary>
			ArrayList _keys = new ArrayList();

			public int Count
			{
				// Count comes from the ordered list, so it is only right while both stores hold
				// the same keys.
				get { return _keys.Count; }
			}

			public bool IsFixedSize
			{
				get { return false; }
			}

			public bool IsReadOnly
			{
				get { return false; }
			}

			public bool IsSynchronized
			{
				get { return false; }
			}

			public object this[object key]
			{
				get { return _hashtable[key]; }
				set
				{
					// A new key goes through Add. An existing key keeps its position: the
					// Hashtable value is overwritten and the list entry at that key's index is
					// replaced.
					if (!_hashtable.ContainsKey(key))
						Add(key, value);
					else
					{
						_hashtable[key] = value;
						_keys[IndexOfKey(key)] = new DictionaryEntry(key, value);
					}
				}
			}

			public ICollection Keys
			{
				get
				{
					// Builds a fresh list on each call, in insertion order, so changing the
					// returned collection does not change the dictionary.
					ArrayList arrayList = new ArrayList();
					for (int index = 0; index < _keys.Count; ++index)
					{
						arrayList.Add(((DictionaryEntry)_keys[index]).Key);
					}

					return arrayList;
				}
			}

			public object this[int index]
			{
				get { return ((DictionaryEntry)_keys[index]).Value; }
				set
				{
					// Together with the next check, this rejects any index outside 0 to Count-1
					// before _keys is touched; with Count 3, index 3 throws.
					if (index < 0)
						throw new ArgumentOutOfRangeException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(31278));
					if (index >= Count)
						throw new ArgumentOutOfRangeException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(31278));

					object key = ((DictionaryEntry)_keys[index]).Key;

					_keys[index] = new DictionaryEntry(key, value);
					_hashtable[key] = value;
				}
			}
		}
	}
}
