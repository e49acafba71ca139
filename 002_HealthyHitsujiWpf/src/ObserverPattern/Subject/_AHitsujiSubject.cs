/*
 * Carries named content models and view models to observers, keyed by strings such as
 * MonthContentsModel that the observers look up.
 */
using HealthyHitsujiWpf.Model.Content;
using HealthyHitsujiWpf.Model.View;
using RenviNix.ObserverPattern.Subject;
using System.Collections.Generic;

namespace HealthyHitsujiWpf.ObserverPattern.Subject
{
    public class _AHitsujiSubject : _ASubject
    {
        /// <summary>
        /// Both dictionaries can be replaced through their setters, including with null, which
        /// makes later lookups throw.
        /// </summary>
        private Dictionary<string, _IContentModel> modelList_ = new Dictionary<string, _IContentModel>();
        public Dictionary<string, _IContentModel> models
        {
            get
            {
                return modelList_;
            }
            set
            {
                modelList_ = value;
            }
        }

        private Dictionary<string, _AViewModel> viewModelList_ = new Dictionary<string, _AViewModel>();
        public Dictionary<string, _AViewModel> viewModels
        {
            get
            {
                return viewModelList_;
            }
            set
            {
                viewModelList_ = value;
            }
        }

        public override void doMyRole()
        {
            // Always throws, so a subject of this type is only handed to observers and never run
            // itself.
            throw new System.Exception("doMyRole in subject !");
        }
    }
}
