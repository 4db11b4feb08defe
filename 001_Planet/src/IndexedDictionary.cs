/*
 * Stores entries as two parallel lists, keys and values, kept at the same length so that index i
 * pairs them. Every lookup, add, set and remove goes through IndexOfKey, a linear scan with the
 * default equality comparer, so cost grows with the count. Add refuses a key already present, the
 * indexer's setter appends unknown keys, and Remove deletes the same index from both lists so the
 * pairing holds. Enumeration walks the indexes in order and yields fresh pairs.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Planet
{
    /// <summary>
    /// A dictionary that keeps its entries in insertion order and exposes them by index through
    /// <see cref="Keys"/> and <see cref="Values"/>. Entry i is (Keys[i], Values[i]); lookups by key
    /// search <see cref="Keys"/>, so a caller that reorders both lists the same way keeps the
    /// dictionary consistent.
    /// </summary>
    public class IndexedDictionary<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
    {
        private readonly List<TKey> _keys = new List<TKey>();
        private readonly List<TValue> _values = new List<TValue>();
        private readonly IEqualityComparer<TKey> _comparer = EqualityComparer<TKey>.Default;

        /// <summary>
        /// Returns the live list, not a copy, so changes made through it skip Add's duplicate
        /// check. Because IndexOfKey stops at the first match, a repeated key hides its later
        /// entries.
        /// </summary>
        public List<TKey> Keys
        {
            get { return _keys; }
        }

        public List<TValue> Values
        {
            get { return _values; }
        }

        public int Count
        {
            get { return _keys.Count; }
        }

        public TValue this[TKey key]
        {
            get
            {
                int index = IndexOfKey(key);
                if (index < 0)
                {
                    throw new KeyNotFoundException(key + " is not in the dictionary");
                }

                return _values[index];
            }
            set
            {
                int index = IndexOfKey(key);
                if (index < 0)
                {
                    // An unknown key is appended at the end, so it takes index Count.
                    Add(key, value);
                }
                else
                {
                    _values[index] = value;
                }
            }
        }

        public void Add(TKey key, TValue value)
        {
            if (IndexOfKey(key) >= 0)
            {
                throw new ArgumentException(key + " is already in the dictionary", "key");
            }

            _keys.Add(key);
            _values.Add(value);
        }

        public bool ContainsKey(TKey key)
        {
            return IndexOfKey(key) >= 0;
        }

        /// <summary>
        /// The index of the key, or -1.
        /// </summary>
        public int IndexOfKey(TKey key)
        {
            for (int i = 0; i < _keys.Count; i++)
            {
                if (_comparer.Equals(_keys[i], key))
                {
                    return i;
                }
            }

            return -1;
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            int index = IndexOfKey(key);
            // On a miss the out value is default(TValue), such as null or 0.
            value = index >= 0 ? _values[index] : default(TValue);
            return index >= 0;
        }

        public bool Remove(TKey key)
        {
            int index = IndexOfKey(key);
            if (index < 0)
            {
                return false;
            }

            // Entries after the removed one shift down, so removing index 1 of 3 moves the last
            // entry from index 2 to 1.
            _keys.RemoveAt(index);
            _values.RemoveAt(index);
            return true;
        }

        public void Clear()
        {
            _keys.Clear();
            _values.Clear();
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            // Count is read again at each step, so the lists are read as they stand at each
            // MoveNext.
            for (int i = 0; i < _keys.Count; i++)
            {
                yield return new KeyValuePair<TKey, TValue>(_keys[i], _values[i]);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
