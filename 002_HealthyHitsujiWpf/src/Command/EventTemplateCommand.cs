/*
 * Ties a new command to its model: the command stores the model, registers itself as that model's
 * command, and then runs the inherited event-template setup.
 */
using System.Windows;
using HealthyHitsujiWpf.Model.Content;
using HealthyHitsujiWpf.Model.Dao;
using HealthyHitsujiWpf.Model.DataBase;

namespace HealthyHitsujiWpf.Command
{
	public class EventTemplateCommand : _APropertyChangedCommand
	{
		// CONSTRUCTOR
        //---------------------------------------------------

        public EventTemplateCommand( _ACommandBindableModel model )
		{
        	commandBindableModel = model;
            // Sets the back-reference, so the model and the command now point at each other.
            model.command_ = this;
            
        	initEventTemplate();
        }
        
        //---------------------------------------------------
	}
}
