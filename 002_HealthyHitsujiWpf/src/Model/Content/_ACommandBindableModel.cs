/*
 * Base for content models that notify bindings of property changes and carry the pair of delegates
 * a command checks and runs. The delegate fields are public and are filled in from outside, as
 * MonthDataListBoxViewModel does for a selected day.
 */
using HealthyHitsujiWpf.Command;
using System.ComponentModel;
using System;

namespace HealthyHitsujiWpf.Model.Content
{
    /// <summary>
    /// ź³÷ōūč¬╬Kfpß╬«óū¼«Ėéōü[
    /// </summary>
    public abstract class _ACommandBindableModel : INotifyPropertyChanged
    {
        public CanExecuteDelegate canExeDelegate_;
        public executeDelegate exeDelegate_;

        #region INotifyPropertyChangedšBöŲ
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// An exception from a handler is written to the console and swallowed, so it never reaches
        /// the property setter that called this.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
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
        #endregion

        #region«óū¼«Ėéōü[«Ū«▐«▓«ų«√«╚
        private _APropertyChangedCommand command;
        public _APropertyChangedCommand command_
        {
            get
            {
                return command;
            }
            set
            {
                command = value;
            }
        }
        #endregion
    }
}
