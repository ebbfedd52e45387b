/*
 * Event data holding two strings, a setting name and its value, stored as given by the
 * constructor; either can be read or replaced later through its property.
 */
using System;

namespace LivePictureShow
{
    public class SettingsEventArgs : EventArgs
    {
        private string setting;
        private string settingvalue;
        public SettingsEventArgs(string Setting, string SettingValue)
        {
            setting = Setting;
            settingvalue = SettingValue;
        }
        public string Setting { get { return setting; } set { setting = value; } }
        public string SettingValue { get { return settingvalue; } set { settingvalue = value; } }
    }
}
