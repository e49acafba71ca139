using HealthyHitsujiWpf.Model.View;
using System;
using System.Collections.Generic;

namespace HealthyHitsujiWpf.Utils.Collection
{
    /// <summary>
    /// String here is a type parameter, not System.String; any key type fits.
    /// </summary>
    public class DictionaryAsViewModelGeneric<String, T>
        where T : _AViewModel
    {
        private Dictionary<String, T> dictionary_ = new Dictionary<String, T>();

        public void addView(String key, T viewModel)
        {
            dictionary_.Add(key, viewModel);
        }

        /// <summary>
        /// Returns null for an empty dictionary or an unknown name. Keys are unique, so the loop
        /// matches at most once.
        /// </summary>
        public _AViewModel getViewModel(String viewModelName)
        {
            if (dictionary_.Count == 0)
            {
                return null;
            }
            _AViewModel refViewModel = null;
            foreach (KeyValuePair<String, T> it in dictionary_)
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
