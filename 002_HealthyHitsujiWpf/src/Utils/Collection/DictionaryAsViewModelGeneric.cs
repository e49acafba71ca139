/*
 * Stores view models under keys of any type and returns them by key as the _AViewModel base type,
 * so callers cast to the concrete view model.
 */
using HealthyHitsujiWpf.Model.View;
using System;
using System.Collections.Generic;

namespace HealthyHitsujiWpf.Utils.Collection
{
    /// <summary>
    /// View models held by a key of any type.
    /// </summary>
    public class DictionaryAsViewModelGeneric<TKey, T>
        where T : _AViewModel
    {
        private Dictionary<TKey, T> dictionary_ = new Dictionary<TKey, T>();

        public void addView(TKey key, T viewModel)
        {
            // A duplicate key throws ArgumentException.
            dictionary_.Add(key, viewModel);
        }

        public _AViewModel getViewModel(TKey viewModelName)
        {
            // Returns null when empty or when no key matches; otherwise the scan finds the single
            // entry whose key is equal.
            if (dictionary_.Count == 0)
            {
                return null;
            }
            _AViewModel refViewModel = null;
            foreach (KeyValuePair<TKey, T> it in dictionary_)
            {
                if (it.Key.Equals(viewModelName))
                {
                    refViewModel = it.Value;
                }
            }
            return refViewModel;
        }
    }
}
