/*
 * Holds one date as a bindable property, and every assignment raises PropertyChanged, even when
 * the new date equals the old one.
 */
using System;

namespace HealthyHitsujiWpf.Model.Content
{
    public class SelectedDateModel : _ACommandBindableModel, _IContentModel
    {
        private DateTime SelectedDate_;
        public DateTime SelectedDate
        {
            get
            {
                return SelectedDate_;
            }
            set
            {
                SelectedDate_ = value;
                this.OnPropertyChanged("SelectedDate");
            }
        }
    }
}
