/*
 * Per-user application settings, reached through one shared instance.
 */
using System;
using System.Configuration;

namespace DalveVan
{
    public class UserSettings : ApplicationSettingsBase
    {
        private static UserSettings _instance = null;
        public static UserSettings instance
        {
            get
            {
                // The instance is created on first access and reused afterwards.
                if (_instance == null)
                    _instance = new UserSettings();
                return _instance;
            }

        }

        /// <summary>
        /// The value is user-scoped and falls back to "en-US" until another value is stored under
        /// the "language" key.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("en-US")]
        public String language
        {
            get { return (String)this["language"]; } 
            set { this["language"] = value; }
        }
    }
}
