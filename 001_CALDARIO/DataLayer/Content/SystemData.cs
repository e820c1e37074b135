/*
 * Reads and writes the site settings row.
 */
using DataLayer.Components;
using System.Web;

namespace DataLayer.Content
{
    /// <summary>The one row of site settings.</summary>
    public class SystemData
    {
        public SystemDataEntity GetSystemDataEntity()
        {
            return DbHelper.First<SystemDataEntity>("select * from SystemData order by ID limit 1");
        }

        public int RUD_SystemDataEntity(SystemDataEntity e)
        {
            // The cached entry under key SystemData is dropped before the write, so that entry
            // cannot outlive the change.
            HttpRuntime.Cache.Remove("SystemData");
            return DbHelper.RUD("SystemData", e);
        }
    }
}
