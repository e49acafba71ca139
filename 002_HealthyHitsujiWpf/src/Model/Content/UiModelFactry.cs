/*
 * Builds content models that already have a command, because each command's constructor attaches
 * itself to the model it is given. A date-contents model gets an event-template command by
 * default. When it is used as a month-data member, it gets a method-template command instead.
 */
using HealthyHitsujiWpf.Command;

namespace HealthyHitsujiWpf.Model.Content
{
	public class UiModelFactry
	{
		public static SelectedDateModel createSelectedDateModel()
		{
			SelectedDateModel selectedDateModel = new SelectedDateModel();
			// The command's constructor attaches itself to the model.
			new MethodTemplateCommand( selectedDateModel );
			return selectedDateModel;
		}
		
		public static DateContentsModel createDateContentsModel()
		{
			DateContentsModel dateContentsModel = new DateContentsModel();
			new EventTemplateCommand( dateContentsModel );
			return dateContentsModel;
		}
		
		public static DateContentsModel createDateContentsModelAsMonthDataMember()
		{
			DateContentsModel dateContentsModel = new DateContentsModel();
			// Same model type as the method above; only the kind of attached command differs.
			new MethodTemplateCommand( dateContentsModel );
			return dateContentsModel;
		}
	}
}
