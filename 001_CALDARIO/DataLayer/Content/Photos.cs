/*
 * Reads one photo by ID, pages through the photo library and writes a photo, each passing the
 * table name Photos to DbHelper; the class keeps no state.
 */
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The photo library (table Photos).</summary>
    public class Photos
    {
        public PhotoEntity GetPhotoEntity(int id)
        {
            return DbHelper.Get<PhotoEntity>("Photos", id);
        }

        public List<PhotoEntity> GetPhotoList(QueryParam qp, ref int count)
        {
            return DbHelper.Page<PhotoEntity>("Photos", qp, ref count);
        }

        public int RUD_PhotoEntity(PhotoEntity e)
        {
            return DbHelper.RUD("Photos", e);
        }
    }
}
