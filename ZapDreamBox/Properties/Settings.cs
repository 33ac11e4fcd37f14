using System.Configuration;

namespace ZapEnigma2.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            // Under Mono, a value still at its default is saved empty; writing every value back
            // to itself just before saving makes each one persist.
            SettingsSaving += (sender, e) =>
            {
                foreach (SettingsPropertyValue value in PropertyValues)
                {
                    value.PropertyValue = value.PropertyValue;
                }
            };
        }
    }
}
