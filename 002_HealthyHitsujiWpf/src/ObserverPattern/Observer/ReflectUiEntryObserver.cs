/*
 * Copies one day's stored record into the EntryViewModel's DateContentsModel. It reads the
 * selected date and the month data from the subject by type-name keys and picks that day's record.
 * It then queues one action that assigns each field and runs it on the window's dispatcher.
 * setRefViewModel must receive an EntryViewModel before doMyRole runs; otherwise entryViewModel_
 * is null and the dispatch throws.
 */
using RenviNix.ObserverPattern.Observer;
using RenviNix.ObserverPattern.Subject;
using HealthyHitsujiWpf.ObserverPattern.Subject;
using System;
using HealthyHitsujiWpf.Model.View;
using HealthyHitsujiWpf.Model.Content;
using System.Collections.Generic;

namespace HealthyHitsujiWpf.ObserverPattern.Observer
{
    public class ReflectUiEntryObserver : _IObserver, _IReflectUiObserver
    {
        private EntryViewModel entryViewModel_ = null;
        public void doMyRole(_ASubject s)
        {
            try
            {
                // The as cast yields null for any other subject type, so the next line throws.
                // That exception is logged and rethrown.
                var subj = s as GetSelectedMonthDataSubject;

                var selectedDateInfo = (SelectedDateModel)subj.models["SelectedDateModel"];
                var monthDataFile = (MonthContentsModel)subj.models["MonthContentsModel"];
                // The record is chosen by day of month, for example 15 for the 15th.
                var record = monthDataFile.getField(selectedDateInfo.SelectedDate.Day);


                var dispatchActionList = new List<Action>();
                // The lambda captures record and selectedDateInfo, and every setter inside it
                // raises its change notification on the dispatcher's thread.
                dispatchActionList.Add( () => {
                    entryViewModel_.DateContentsInfo.SelectedDateLabel = record.SelectedDateLabel;

                    entryViewModel_.DateContentsInfo.Year = selectedDateInfo.SelectedDate.Year;
                    entryViewModel_.DateContentsInfo.Month = selectedDateInfo.SelectedDate.Month;
                    entryViewModel_.DateContentsInfo.Day = selectedDateInfo.SelectedDate.Day;

                    entryViewModel_.DateContentsInfo.calAm = record.calAm;
                    entryViewModel_.DateContentsInfo.calNoon = record.calNoon;
                    entryViewModel_.DateContentsInfo.calPm = record.calPm;
                    entryViewModel_.DateContentsInfo.calOther = record.calOther;
                    entryViewModel_.DateContentsInfo.calBurn = record.calBurn;

                    entryViewModel_.DateContentsInfo.balanceGrain = record.balanceGrain;
                    entryViewModel_.DateContentsInfo.balanceMeat = record.balanceMeat;
                    entryViewModel_.DateContentsInfo.balanceSeafood = record.balanceSeafood;
                    entryViewModel_.DateContentsInfo.balanceVegetable = record.balanceVegetable;
                    entryViewModel_.DateContentsInfo.balanceFruit = record.balanceFruit;
                    entryViewModel_.DateContentsInfo.balanceDairy = record.balanceDairy;

                    // Numeric record values become text here, which the entry save check later
                    // parses back.
                    entryViewModel_.DateContentsInfo.walkCount = record.walkCount.ToString();
                    entryViewModel_.DateContentsInfo.heightCm = record.heightCm.ToString();
                    entryViewModel_.DateContentsInfo.weightKg = record.weightKg.ToString();

                    entryViewModel_.DateContentsInfo.memo = record.memo;
    } );


                reflectUi(dispatchActionList);
            }
            catch(Exception ex)
            {
                Console.Write(ex.ToString());
                throw ex;
            }

        }

        public void reflectUi(List<Action> dispatchActionList)
        {
            try
            {
                    foreach(var dispatchAction in dispatchActionList)
                    {
                        // Dispatcher.Invoke blocks until each action finishes on the window's
                        // thread, so doMyRole returns only after the model is updated.
                        entryViewModel_.BaseUiWindow.Dispatcher.Invoke(dispatchAction);
                    }

            }
            catch(Exception ex)
            {
                Console.Write(ex.ToString());
                throw ex;
            }
        }


        public void setRefViewModel(_AViewModel vm)
        {
            // A view model of any other type leaves the field null without raising an error.
            entryViewModel_ = vm as EntryViewModel;
        }

    }
}
