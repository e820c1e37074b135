/*
 * Table access for FlashPic: get by ID, page by QueryParam and save, each a single DbHelper call
 * with the table name fixed.
 */
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The pictures of the home page's slide show (table FlashPic).</summary>
    public class FlashPic
    {
        public FlashPicEntity GetFlashPicEntity(int id)
        {
            return DbHelper.Get<FlashPicEntity>("FlashPic", id);
        }

        public List<FlashPicEntity> GetFlashPicList(QueryParam qp, ref int count)
        {
            // No parameter values are passed, so qp.Where must not contain @p0-style placeholders.
            return DbHelper.Page<FlashPicEntity>("FlashPic", qp, ref count);
        }

        public int RUD_FlashPicEntity(FlashPicEntity e)
        {
            return DbHelper.RUD("FlashPic", e);
        }
    }
}
