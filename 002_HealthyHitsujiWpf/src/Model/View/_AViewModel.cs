/*
 * Links view models into a tree. A child registers itself with its parent under its class name and
 * can then find its siblings through the parent. It also borrows the window of the nearest
 * ancestor that has one.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace HealthyHitsujiWpf.Model.View
{
    public class _AViewModel
    {
        protected _AViewModel parentVM_;
        private Window baseUiWindow_ = null;

        //ViewModel«÷«ĘÅaÅë¬Ź¬õÉ}«Ź«┌«¼«▒
        protected Dictionary<string, _AViewModel> viewModelMembers_ = null;

        /// <summary>
        /// Names that getViewModelMember is called with, each with the type of its view model.
        /// </summary>
        protected Dictionary<string, Type> viewModelMemberNames_ = new Dictionary<string, Type>();

        public void AddViewModelMemberName(string viewModelClassName, Type viewModelType)
        {
            // Adding a name twice throws ArgumentException.
            viewModelMemberNames_.Add(viewModelClassName, viewModelType);
        }

        public _AViewModel getViewModelMember(string viewModelClassName)
        {
            foreach (KeyValuePair<string, _AViewModel> viewModel in viewModelMembers_)
            {
                if (viewModel.Key.Equals(viewModelClassName))
                {
                    return viewModel.Value;
                }
            }
            // Returns null when no registered child has that name.
            return null;
        }

        public void addMyselfAsViewModelMember(_AViewModel parentVM)
        {
            // The parent's dictionary is created on first registration, so calling
            // getViewModelMember on a view model with no registered children throws
            // NullReferenceException.
            if (parentVM.viewModelMembers_ == null)
            {
                parentVM.viewModelMembers_ = new Dictionary<string, _AViewModel>();
            }

            parentVM_ = parentVM;
            // The key is the runtime type name, such as MonthDataListBoxViewModel, so registering
            // two instances of one type under the same parent throws ArgumentException.
            parentVM.viewModelMembers_.Add(this.GetType().Name, this);
        }

        public Window BaseUiWindow
        {
            get
            {
                // Walks upward: a view model two levels below the root, with only the root's
                // window set, returns the root's window. If no ancestor has a window, the walk
                // reaches a null parent and throws.
                if (baseUiWindow_ != null)
                {
                    return baseUiWindow_;
                }
                else
                {
                    //parentVM«V«Ł«╔ź”ź╔ź”
                    return parentVM_.BaseUiWindow;
                }
            }
            set
            {
                baseUiWindow_ = value;
            }
        }
    }
}
