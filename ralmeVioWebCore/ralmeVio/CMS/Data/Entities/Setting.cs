using System;
using System.Collections.Generic;
using System.Linq;

namespace ralmeVio.CMS.Data.Entities
{
    /// <summary>
    /// A site setting ("Setting" row): a key and its text value.
    /// </summary>
    [Serializable]
    public class Setting
    {
        public int SiteId { get; set; }

        public string Key { get; set; }

        public string Value { get; set; }

        public static List<Setting> AllSetting()
        {
            return SiteDataFile.Rows("Setting").Select(row => new Setting
            {
                SiteId = (int)row.Attribute("SiteId"),
                Key = (string)row.Attribute("Key"),
                Value = (string)row.Attribute("Value") ?? ""
            }).ToList();
        }

        public static List<Setting> SiteSettings(int siteId)
        {
            return AllSetting().Where(s => s.SiteId == siteId).ToList();
        }

        public static List<Setting> GetSiteSettings(int siteId)
        {
            return SiteSettings(siteId);
        }

        /// <summary>
        /// Null when the site has no setting of that key.
        /// </summary>
        public static Setting SelSettingBySiteIdSettingsKey(int siteId, string key)
        {
            return SiteSettings(siteId).FirstOrDefault(s => s.Key == key);
        }

        /// <summary>
        /// True when the setting "RedirectDetailsLinkToPropertyWebsite" reads "true" in any case.
        /// </summary>
        public static bool RedirectDetailsLinkToPropertyWebsite(int siteId)
        {
            return "true".Equals(SiteSettings(siteId).Key("RedirectDetailsLinkToPropertyWebsite"), StringComparison.OrdinalIgnoreCase);
        }
    }

    public static class SettingExtensions
    {
        public static List<Setting> SiteSettings(this int siteId)
        {
            return Setting.SiteSettings(siteId);
        }

        /// <summary>
        /// The value of the first setting of that key, or "" when there is none.
        /// </summary>
        public static string Key(this IEnumerable<Setting> settings, string key)
        {
            return settings.Where(s => s.Key == key).Select(s => s.Value).FirstOrDefault() ?? "";
        }
    }
}
