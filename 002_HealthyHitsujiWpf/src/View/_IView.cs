namespace HealthyHitsujiWpf.View
{
    /// <summary>
    /// Marks the views that Window1 hands a view model.
    /// </summary>
    public interface _IView
    {
    }
}
