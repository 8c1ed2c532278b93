/*
 * Fetches a named config section cast to T; a section of another type throws on the cast.
 */
using System.Configuration;

namespace Obvovia.Config
{
    public static class ConfigHelper<T> where T: ConfigurationSection
    {
        public static T GetSection(string sectionName)
        {
            return (T)ConfigurationManager.GetSection(sectionName);
        }
    }
}
