namespace HealthyHitsujiWpf.Model.DataBase
{
    /// <summary>
    /// Marks the classes that describe the month data file.
    /// </summary>
    public interface _IDataBaseModel
    {
    }
}
