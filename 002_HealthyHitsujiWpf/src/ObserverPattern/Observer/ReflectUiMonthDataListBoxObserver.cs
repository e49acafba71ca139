/*
 * Pushes the month data carried by a GetSelectedMonthDataSubject into a MonthDataListBoxViewModel
 * on the UI thread. setRefViewModel must be called first with that view model. doMyRole then takes
 * the MonthContentsModel entry from the subject's models and runs the assignment through the
 * window's dispatcher.
 */
using HealthyHitsujiWpf.Model.Content;
using HealthyHitsujiWpf.Model.View;
using HealthyHitsujiWpf.ObserverPattern.Subject;
using RenviNix.ObserverPattern.Observer;
using RenviNix.ObserverPattern.Subject;
using System;
using System.Collections.Generic;

namespace HealthyHitsujiWpf.ObserverPattern.Observer
{
    public class ReflectUiMonthDataListBoxObserver : _IObserver, _IReflectUiObserver
    {
        private MonthDataListBoxViewModel monthDataViewModel_;

        public void doMyRole(_ASubject subj)
        {
            try
            {
                // A subject of another type gives null here, and a missing MonthContentsModel key
                // throws KeyNotFoundException; both are logged and rethrown.
                GetSelectedMonthDataSubject subject = subj as GetSelectedMonthDataSubject; 
                MonthContentsModel monthData = subject.models["MonthContentsModel"] as MonthContentsModel;

                List<Action> dispatchActionList = new List<Action>();
                dispatchActionList.Add(() =>
                {
                    monthDataViewModel_.listBoxItemsSource = monthData;
                });
                reflectUi(dispatchActionList);
            }
            catch (Exception e)
            {
                Console.Write(e.ToString());
                throw e;
            }
        }
        public void setRefViewModel(_AViewModel vm)
        {
            // Any other view model type leaves the reference null.
            monthDataViewModel_ = vm as MonthDataListBoxViewModel;
        }

        public void reflectUi(List<Action> dispatchActionList)
        {
            try
            {
                foreach (Action action in dispatchActionList)
                {
                    // Dispatcher.Invoke blocks until each action has run on the window's thread,
                    // so the list is updated, in order, before doMyRole returns.
                    monthDataViewModel_.BaseUiWindow.Dispatcher.Invoke(action);
                }
            }
            catch (Exception e)
            {
                Console.Write(e.ToString());
                throw e;
            }
        }
    }
}
