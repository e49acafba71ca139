/*
 * Makes a command that, on each PropertyChanged from its model, runs the model's execute delegate
 * if its can-execute delegate allows it.
 */
using HealthyHitsujiWpf.Model.Content;


namespace HealthyHitsujiWpf.Command {
    public class MethodTemplateCommand : _APropertyChangedCommand {
        public MethodTemplateCommand( _ACommandBindableModel model ) {
            this.commandBindableModel = model;
            model.command_ = this;
            this.initMethodTemplate();
        }
    }
}
