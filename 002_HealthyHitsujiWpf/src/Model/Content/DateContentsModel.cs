/*
 * Holds one day's entry as bindable properties: the date parts and label, an id, calories for each
 * meal and for other food, calories burned, six food-group flags, walk count, height, weight, a
 * memo and a total. Each setter stores its value and then calls OnPropertyChanged with the
 * property's name, so bound WPF controls refresh. ReflectUiEntryObserver fills these properties
 * from a saved month record. EntryViewModel builds a DateTime from Year, Month and Day, parses the
 * numeric text fields before saving, and assigns canExeDelegate_ and exeDelegate_ on this object.
 */
using System.Windows;
using HealthyHitsujiWpf.Model.DataBase;
using HealthyHitsujiWpf.ObserverPattern.Observer;
using RenviNix.ObserverPattern.Subject;
using HealthyHitsujiWpf.ObserverPattern.Subject;
using HealthyHitsujiWpf.View;
using HealthyHitsujiWpf;
using HealthyHitsujiWpf.Command;
using HitsujiClockLibrary;

namespace HealthyHitsujiWpf.Model.Content
{
    public class DateContentsModel : _ACommandBindableModel, _IContentModel
    {
        /// <summary>
        /// Display text for the chosen day, copied from the stored record.
        /// </summary>
        private string SelectedDateLabel_;
        /// <summary>
        /// The date parts are not checked here. An impossible combination such as month 2 with day
        /// 30 fails only when EntryViewModel turns them into a DateTime.
        /// </summary>
        private int Year_;
        private int Month_;
        private int Day_;
        private string DateId_;
        /// <summary>
        /// Calorie values are kept as text so the view can hold unparsed input. A save is allowed
        /// only when each one parses as int.
        /// </summary>
        private string calAm_;
        private string calNoon_;
        private string calPm_;
        private string calOther_;
        /// <summary>
        /// The six food-group flags are copied straight from the record and are not part of the
        /// save check.
        /// </summary>
        private bool balanceGrain_;
        private bool balanceMeat_;
        private bool balanceSeafood_;
        private bool balanceVegetable_;
        private bool balanceFruit_;
        private bool balanceDairy_;
        /// <summary>
        /// The walk count and calories burned must also parse as int for a save to be allowed.
        /// </summary>
        private string walkCount_;
        private string calBurn_;
        /// <summary>
        /// Height and weight must parse as double. double.TryParse uses the current culture, so the
        /// decimal separator follows the system settings.
        /// </summary>
        private string heightCm_;
        private string weightKg_;
        /// <summary>
        /// Free text that no check parses or rejects.
        /// </summary>
        private string memo_;
        private string CalTotal_;

            /// <summary>
            /// The string passed to OnPropertyChanged must match the property name exactly, because
            /// bindings find it by that string. If a property is renamed without its string, the UI
            /// silently stops updating.
            /// </summary>
            public string SelectedDateLabel
        {
            get
            {
                return SelectedDateLabel_;
            }
            set
            {
                SelectedDateLabel_ = value;
                OnPropertyChanged("SelectedDateLabel");
            }
        }

        public int Year
        {
            get
            {
                return Year_;
            }
            set
            {
                Year_ = value;
                OnPropertyChanged("Year");
            }
        }
        public int Month
        {
            get
            {
                return Month_;
            }
            set
            {
                Month_ = value;
                OnPropertyChanged("Month");
            }
        }
        public int Day 
        {
            get
            {
                return Day_;
            }
            set
            {
                Day_ = value;
                OnPropertyChanged("Day");
            }
        }
        
        /// <summary>
        /// The notification fires on every assignment, even when the new value equals the old one.
        /// </summary>
        public string DateId
        {
            get
            {
                return DateId_;
            }
            set
            {
                DateId_ = value;
                OnPropertyChanged("DateId");
            }
        }

        /// <summary>
        /// The lower-case property names are the ones that bindings and ReflectUiEntryObserver use.
        /// Keep each string argument identical to its property name.
        /// </summary>
        public string calAm
        {
            get
            {
                return calAm_;
            }
            set
            {
                calAm_ = value;
                OnPropertyChanged("calAm");
            }
        }
        public string calNoon
        {
            get
            {
                return calNoon_;
            }
            set
            {
                calNoon_ = value;
                OnPropertyChanged("calNoon");
            }
        }
        public string calPm
        {
            get
            {
                return calPm_;
            }
            set
            {
                calPm_ = value;
                OnPropertyChanged("calPm");
            }
        }
        /// <summary>
        /// Calories outside the three meals. This value must parse as int just like the meal
        /// values.
        /// </summary>
        public string calOther
        {
            get
            {
                return calOther_;
            }
            set
            {
                calOther_ = value;
                OnPropertyChanged("calOther");
            }
        }
        /// <summary>
        /// Each flag raises its own notification, so six assignments from the observer produce six
        /// separate UI updates.
        /// </summary>
        public bool balanceGrain
        {
            get
            {
                return balanceGrain_;
            }
            set 
            {
                balanceGrain_ = value;
                OnPropertyChanged("balanceGrain");
            }
        }
        public bool balanceMeat 
        { 
            get
            {
                return balanceMeat_;
            }
            set 
            {
                balanceMeat_ = value;
                OnPropertyChanged("balanceMeat");
            }
        }
        public bool balanceSeafood 
        {
            get
            {
                return balanceSeafood_;
            }
            set 
            {
                balanceSeafood_ = value; 
                OnPropertyChanged("balanceSeafood");
            }
        }
        public bool balanceVegetable 
        {
            get
            {
                return balanceVegetable_;
            }
            set 
            {
                balanceVegetable_ = value;
                OnPropertyChanged("balanceVegetable");
            }
        }
        public bool balanceFruit 
        {
            get
            {
                return balanceFruit_;
            }
            set 
            {
                balanceFruit_ = value;
                OnPropertyChanged("balanceFruit");
            }
        }
        public bool balanceDairy 
        {
            get
            {
                return balanceDairy_;
            }
            set 
            {
                balanceDairy_ = value;
                OnPropertyChanged("balanceDairy");
            }
        }
        /// <summary>
        /// The observer sets this from the record value's ToString(). The save check then requires
        /// the text to parse as int, so "8000" passes and "8,000" fails.
        /// </summary>
        public string walkCount 
        {
            get
            {
                return walkCount_;
            }
            set 
            {
                walkCount_ = value;
                OnPropertyChanged("walkCount");
            }
        }
     
        /// <summary>
        /// Burned calories are checked alongside the intake values. A null or empty value blocks
        /// the save.
        /// </summary>
        public string calBurn
        {
            get
            {
                return calBurn_;
            }
            set
            {
                calBurn_ = value;
                OnPropertyChanged("calBurn");
            }
        }
        /// <summary>
        /// Filled by ToString() on the record value and read back with double.TryParse. For
        /// example, "170.5" passes, while "" or "170cm" fails.
        /// </summary>
        public string heightCm 
        {
            get
            {
                return heightCm_;
            }
            set 
            {
                heightCm_ = value;
                OnPropertyChanged("heightCm");
            }
        }
        public string weightKg 
        {
            get
            {
                return weightKg_;
            }
            set 
            {
                weightKg_ = value;
                OnPropertyChanged("weightKg");
            }
        }
        /// <summary>
        /// Stored and notified as is. A null value is accepted.
        /// </summary>
        public string memo 
        {
            get
            {
                return memo_;
            }
            set 
            {
                memo_ = value;
                OnPropertyChanged("memo");
            }
        }

        /// <summary>
        /// Not part of the parse check that decides whether a save can run.
        /// </summary>
        public string CalTotal
        {
            get
            {
                return CalTotal_;
            }
            set
            {
                CalTotal_ = value;
                OnPropertyChanged("CalTotal");
            }
        }



    }//End of Class DateContentsModel
}//End of namespace HealthyHitsujiWpf.Model.Content
