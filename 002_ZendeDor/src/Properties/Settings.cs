/*
 * Adds an empty constructor and two empty handlers, shaped for the setting-changing and
 * settings-saving events, to the generated settings class.
 */
using System.ComponentModel;
using System.Configuration;

namespace ZendeDor.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
        }

        private void SettingChangingEventHandler(object sender, SettingChangingEventArgs e)
        {
        }

        private void SettingsSavingEventHandler(object sender, CancelEventArgs e)
        {
        }
    }
}
