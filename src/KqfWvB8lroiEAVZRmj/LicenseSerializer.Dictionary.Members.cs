/*
 * Implements a dictionary that keeps insertion order. A Hashtable answers key lookups, while an
 * ArrayList of DictionaryEntry keeps the order for enumeration, Values and CopyTo. Every change
 * has to update both stores together; otherwise lookups and enumeration would disagree.
 */
using System;
using System.Collections;

namespace KqfWvB8lroiEAVZRmj
{
	sealed internal partial class LicenseSerializer
	{
		sealed internal partial class Dictionary
		{
			public ICollection Values
			{
				get
				{
					ArrayList arrayList = new ArrayList();
					// Values builds a new list on each call, in insertion order, so later changes
					// to the dictionary don't show in a list already returned.
					for (int index = 0; index < _keys.Count; ++index)
					{
						arrayList.Add(((DictionaryEntry)_keys[index]).Value);
					}

					return arrayList;
				}
			}

			public object SyncRoot
			{
				get { return this; }
			}

			/// <summary>
			/// A key already present throws, as Hashtable.Add does.
			/// </summary>
			public void Add(object key, object value)
			{
				// The Hashtable is updated first, so a duplicate or null key throws before the
				// ordered list is touched and the two stores stay in step.
				_hashtable.Add(key, value);
				_keys.Add(new DictionaryEntry(key, value));
			}

			public void Clear()
			{
				_hashtable.Clear();
				_keys.Clear();
			}

			public bool Contains(object key)
			{
				return _hashtable.ContainsKey(key);
			}

			public void Remove(object key)
			{
				// Removing a key that isn't present does nothing.
				if (!_hashtable.ContainsKey(key))
					return;
				// IndexOfKey scans linearly, so Remove takes time proportional to the number of
				// entries.
				_keys.RemoveAt(IndexOfKey(key));
				_hashtable.Remove(key);
			}

			public void CopyTo(Array array, int index)
			{
				// Copies DictionaryEntry items, in insertion order.
				_keys.CopyTo(array, index);
			}

			/// <summary>
			/// Walks the entries in insertion order.
			/// </summary>
			public IDictionaryEnumerator GetEnumerator()
			{
				return new EntryEnumerator(_keys);
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}

			/// <summary>
			/// Position of the key in insertion order, or -1.
			/// </summary>
			int IndexOfKey(object key)
			{
				for (int index = 0; index < _keys.Count; ++index)
				{
					// Keys are matched with Equals, as the Hashtable matches them, so an equal but
					// distinct key object is still found.
					if (((DictionaryEntry)_keys[index]).Key.Equals(key))
						return index;
				}

				return -1;
			}

			sealed class EntryEnumerator : IDictionaryEnumerator
			{
				IEnumerator _entries;

				public EntryEnumerator(ArrayList entries)
				{
					// The enumerator walks the live list, so changing the dictionary while
					// enumerating makes the next MoveNext throw InvalidOperationException.
					_entries = entries.GetEnumerator();
				}

				public DictionaryEntry Entry
				{
					get { return (DictionaryEntry)_entries.Current; }
				}

				public object Key
				{
					get { return Entry.Key; }
				}

				public object Value
				{
					get { return Entry.Value; }
				}

				public object Current
				{
					get { return Entry; }
				}

				public bool MoveNext()
				{
					return _entries.MoveNext();
				}

				public void Reset()
				{
					_entries.Reset();
				}
			}
		}
	}
}
