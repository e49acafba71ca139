/*
 * Holds shared references to view models and monitor models, along with two refresh flags, so that
 * separate parts of the app can reach them through one object.
 */
using HealthyHitsujiWpf.Model.View;

namespace HealthyHitsujiWpf.Model
{
    public class Mind
    {
        public _AViewModel CalenderViewModelSupport { get; set; }
        public _AViewModel RecordBlockViewModelSupport { get; set; }
        public MonthDataListBoxViewModel MonthDataListBoxViewModelSupport { get; set; }
        public HiMM.HiMMForStaticAccessMonitorModel HiStaticACHandle { get; set; }
        public HiMM.HiMMForHotEntryMonitorModel HiHotEntryHandle { get; set; }
        /// <summary>
        /// KINDMAX comes before CALCULATEDCALORIE, so CALCULATEDCALORIE is 13, one past KINDMAX's
        /// 12.
        /// </summary>
        public enum DATA_KIND { NONE, CALORIE, WALK, GRAIN, MEAT, SEAFOOD, V, FRUIT, DIARY, WEIGHT, TALL, MEMO, KINDMAX, CALCULATEDCALORIE };
        public bool BlockViewRefreshFlag { get; set; }
        public bool BlockListboxViewRefreshFlag { get; set; }
	}
}
