namespace HealthyHitsujiWpf.Model.HiMM
{
    /// <summary>
    /// Held by Mind; has no members.
    /// </summary>
    public class HiMMForHotEntryMonitorModel
    {
    }
}
