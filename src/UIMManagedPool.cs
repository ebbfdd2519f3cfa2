/*
 * A two-level registry: string ids map to inner dictionaries of the same type, and entries are
 * looked up by id, then by key. Registration never replaces, so the first pool or entry registered
 * under a key stays until it is unregistered. Calls naming an unknown pool either do nothing or
 * return the default value.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;

namespace Autodesk.UIModel
{
    // This is a dictionary keeping managed objects with same type
    // Use for manage a pool of pool(for example, a window pool with an item pool for each window)
    internal class UIMManagedPool<T, TKey, TValue>
        where T : IDictionary<TKey, TValue>
    {
        Dictionary<string, T> _Pools = new Dictionary<string, T>();

        /// <summary>
        /// Returns the type's default, which is null for reference dictionaries, when the id is
        /// unknown.
        /// </summary>
        public T FindPool(string panelId)
        {
            T? pool = default;
            _Pools.TryGetValue(panelId, out pool);
            return pool;
        }

        public void RegisterPool(string panelId, T pool)
        {
            if (!_Pools.Keys.Contains(panelId))
            {
                _Pools[panelId] = pool;
            }
        }

        public void UnRegisterPool(string panelId)
        {
            if (_Pools.Keys.Contains(panelId))
            {
                _Pools.Remove(panelId);
            }
        }

        public TValue FindPoolEntry(string panelId, TKey entryKey)
        {
            TValue? value = default;
            T? pool = FindPool(panelId);
            if (pool == null)
                return value!;

            pool.TryGetValue(entryKey, out value);
            return value!;
        }

        /// <summary>
        /// Entries for an unregistered pool are dropped silently, so the pool must be registered
        /// first.
        /// </summary>
        public void RegisterPoolEntry(string panelId, TKey entryKey, TValue entryValue)
        {
            T? pool = FindPool(panelId);
            if (pool == null)
                return;

            if (!pool.Keys.Contains(entryKey))
            {
                pool[entryKey] = entryValue;
            }
        }

        public void UnRegisterPoolEntry(string panelId, TKey entryKey)
        {
            T? pool = FindPool(panelId);
            if (pool == null)
                return;

            if (pool.Keys.Contains(entryKey))
            {
                pool.Remove(entryKey);
            }
        }

        /// <summary>
        /// Removes the key from every pool; only the inner dictionaries change, so iterating the
        /// outer keys here is allowed.
        /// </summary>
        public void UnRegisterPoolEntry(TKey entryKey)
        {
            foreach (string panelId in _Pools.Keys)
            {
                UnRegisterPoolEntry(panelId, entryKey);
            }
        }

        public void DumpPools()
        {
            foreach (KeyValuePair<string, T> pool in _Pools)
            {
                foreach (KeyValuePair<TKey, TValue> entry in pool.Value)
                {
                    // Writes one trace line per entry in the form "id: key = value".
                    Trace.WriteLine(string.Format("{0}: {1} = {2}", pool.Key, entry.Key, entry.Value));
                }
            }
        }
    }
}
