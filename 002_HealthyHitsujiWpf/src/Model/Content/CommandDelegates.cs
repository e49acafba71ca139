/*
 * Two parameterless delegate types: one returns a bool test, the other returns nothing.
 */
namespace HealthyHitsujiWpf.Model.Content
{
	public delegate bool CanExecuteDelegate();
	public delegate void executeDelegate();
	
}
