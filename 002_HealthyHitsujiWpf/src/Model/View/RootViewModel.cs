/*
 * The root view model registers the names and types of its four child view models, so each child
 * can later attach itself and be found by that name.
 */
namespace HealthyHitsujiWpf.Model.View
{
	/// <summary>
	/// \class RootViewModel
    /// \note アプリ全体を制御するクラス。
	/// </summary>
	public partial class RootViewModel : _AViewModel
    {
        public RootViewModel()
        {
            // These name strings must match the ones Window1 passes to getViewModelMember.
            this.AddViewModelMemberName( "CalendarViewModel", typeof(CalendarViewModel) );
            this.AddViewModelMemberName( "EntryViewModel", typeof(EntryViewModel) );
            this.AddViewModelMemberName("OutPutViewModel", typeof(OutPutViewModel));
            this.AddViewModelMemberName("MonthDataListBoxViewModel", typeof(MonthDataListBoxViewModel));
        }
    }
}
