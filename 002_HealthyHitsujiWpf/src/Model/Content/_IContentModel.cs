namespace HealthyHitsujiWpf.Model.Content
{
    /// <summary>
    /// Marks the models that subjects hand to their observers.
    /// </summary>
    public interface _IContentModel
    {
    }
}
