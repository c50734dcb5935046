/*
 * Holds the per-user default group and topic ids, both empty until set, through the one
 * synchronized Default instance; ApplicationSettingsBase keeps changes beyond the process only
 * after Save.
 */
using System.Configuration;

namespace CircleViewer.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DefaultCircleId
        {
            get { return (string)this[nameof(DefaultCircleId)]; }
            set { this[nameof(DefaultCircleId)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DefaultTopicId
        {
            get { return (string)this[nameof(DefaultTopicId)]; }
            set { this[nameof(DefaultTopicId)] = value; }
        }
    }
}
