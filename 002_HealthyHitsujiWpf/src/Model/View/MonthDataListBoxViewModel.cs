/*
 * Backs a list box of a month's days. The bound items are a MonthContentsModel, and the selected
 * item is a DateContentsModel that this view model wires to its own command delegates. Running
 * that command finds the sibling CalendarViewModel through the parent registry in _AViewModel and
 * sets the calendar's selected date from the chosen day. For that, addMyselfAsViewModelMember must
 * first have been called on both view models with the same parent.
 */
using System.ComponentModel;
using HealthyHitsujiWpf.Model.Content;
using System;

namespace HealthyHitsujiWpf.Model.View
{
    public class MonthDataListBoxViewModel : _AViewModel, INotifyPropertyChanged
    {
        private DateContentsModel SelectedDateContentsInfo_;
        public DateContentsModel SelectedDateContentsInfo
        {
            get
            {
                return SelectedDateContentsInfo_;
            }
            set
            {
                // A null selection is ignored and the previous item stays selected; no
                // PropertyChanged is raised for this property in either case.
                if (value != null)
                {
                    SelectedDateContentsInfo_ = value;
                    //«Ź«ŤÅ┌¼Ų¬Ų«Ť«ĹºŽ¬ź¬ŖÅoŚ═¬╣
                    if (SelectedDateContentsInfo.canExeDelegate_ == null)
                    {
                        // The delegates are set only while they are null, so an item wired once
                        // keeps its first wiring.
                        SelectedDateContentsInfo.canExeDelegate_ = new CanExecuteDelegate(this.canSelectionItemChangedEvent);
                    }
                    if (SelectedDateContentsInfo.exeDelegate_ == null)
                    {
                        SelectedDateContentsInfo.exeDelegate_ = new executeDelegate(this.executeSelectionItemChangedEvent);
                    }

                    // SelectedDateContentsInfo is now value, so this writes the item's own label
                    // back onto it.
                    SelectedDateContentsInfo.SelectedDateLabel = value.SelectedDateLabel;
                }
            }
        }

        public MonthDataListBoxViewModel()
        {
            // Seeded from the factory so the property is never null before the first selection.
            SelectedDateContentsInfo_ = UiModelFactry.createDateContentsModelAsMonthDataMember();
        }

        private MonthContentsModel listBoxItemsSource_;
        public MonthContentsModel listBoxItemsSource
        {
            get
            {
                return listBoxItemsSource_;
            }
            set
            {
                listBoxItemsSource_ = value;
                this.OnListBoxItemsSourceChanged("listBoxItemsSource");
            }
        }

        public void OnListBoxItemsSourceChanged(string propertyName)
        {
            try
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            catch (Exception e)
            {
                Console.Write(e.ToString());
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool canSelectionItemChangedEvent()
        {
            // Selection changes are always allowed.
            return true;
        }

        public void executeSelectionItemChangedEvent()
        {
            // A missing parent, an unregistered CalendarViewModel or an impossible Year/Month/Day
            // each end as a console message and leave the calendar unchanged.
            try
            {
                //¬▒¬Ņ¬╬¬½¬®¬®HŹX¬ōÅgü@¬·¬®¬®Ģ¬ŹH¬®¬®
                ((CalendarViewModel)this.parentVM_.getViewModelMember("CalendarViewModel")).SelectedDateData.SelectedDate
                    = new System.DateTime(SelectedDateContentsInfo.Year,
                                          SelectedDateContentsInfo.Month,
                                          SelectedDateContentsInfo.Day);
            }
            catch (Exception e)
            {
                Console.Write(e.ToString());
            }
        }
    }
}
