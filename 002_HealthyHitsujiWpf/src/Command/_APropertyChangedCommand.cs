/*
 * Adapts a model's execute and can-execute delegates to ICommand, with two ways of reacting to the
 * model's PropertyChanged. The method template runs Execute whenever CanExecute is true. The event
 * template forwards the change as CanExecuteChanged, so bound controls query CanExecute again. A
 * subclass must set commandBindableModel before calling either init method, since both subscribe
 * to its PropertyChanged.
 */
using System;
using System.Windows.Input;
using System.ComponentModel;
using HealthyHitsujiWpf.Model.Content;

namespace HealthyHitsujiWpf.Command {
    public class _APropertyChangedCommand : ICommand {
        private EventHandler CanExecuteChangedHandler;
        protected _ACommandBindableModel commandBindableModel{ get; set; }
        
        protected void initEventTemplate() {
            this.commandBindableModel.PropertyChanged +=  new PropertyChangedEventHandler( this.eventTemplate );
        }
        protected void initMethodTemplate() {
            this.commandBindableModel.PropertyChanged += new PropertyChangedEventHandler( this.methodTemplate );
        }
        
        /// <summary>
        /// Makes the same subscription as initEventTemplate, and each call adds one more, so
        /// calling both raises CanExecuteChanged twice per change.
        /// </summary>
        public void addEventTemplate() {
            this.commandBindableModel.PropertyChanged += new PropertyChangedEventHandler( this.eventTemplate );
        }
        /// <summary>
        /// Removes one matching subscription, because delegates compare equal by target and method
        /// even when newly created.
        /// </summary>
        public void removeEventTemplate() {
            this.commandBindableModel.PropertyChanged -= new PropertyChangedEventHandler( this.eventTemplate );
        }
        
        private void methodTemplate( object sender, PropertyChangedEventArgs e ) {
            if( CanExecute( null ) ) {
                Execute( null );
            }
        }
        
        private void eventTemplate( object sender, PropertyChangedEventArgs e ) {
            if( this.CanExecuteChangedHandler != null ) {
                this.CanExecuteChangedHandler( this, EventArgs.Empty );
            }
        }
        
        /// <summary>
        /// The parameter is ignored, and with no can-execute delegate the command is never
        /// executable.
        /// </summary>
        public bool CanExecute( object parameter ) {
            if( commandBindableModel.canExeDelegate_ != null ) {
                return commandBindableModel.canExeDelegate_.Invoke();
            }else {
                return false;
            }
        }
        public event EventHandler CanExecuteChanged {
            add    { this.CanExecuteChangedHandler += value; }
            remove { this.CanExecuteChangedHandler -= value; }
        }
        public void Execute( object parameter ) {
            if( commandBindableModel.exeDelegate_ != null ) {
                commandBindableModel.exeDelegate_.Invoke();
            }else {
                // 空実装
            }
        }
    }
}
