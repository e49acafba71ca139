using HealthyHitsujiWpf.Model.Content;

namespace HealthyHitsujiWpf.Model
{
    /// <summary>
    /// Empty root base class for models.
    /// </summary>
    public class _AModel
    {
        public _AModel()
        {
        }
    }
}//End of Namespece HealthyHitsujiWpf.Model
