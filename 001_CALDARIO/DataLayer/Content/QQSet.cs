using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The online contacts (table QQContact): QQ numbers (CType 1) and the one MSN account (CType 2).</summary>
    public class QQSet
    {
        public List<QQContactEntity> GetQQContactList(QueryParam qp, ref int count)
        {
            return DbHelper.Page<QQContactEntity>("QQContact", qp, ref count);
        }

        /// <summary>The MSN account's row, or an empty entity when there is none yet.</summary>
        public QQContactEntity GetMsnEntity()
        {
            return DbHelper.First<QQContactEntity>("select * from QQContact where CType=2 order by ID limit 1");
        }

        /// <summary>Saves the MSN account: inserts it when it has no row yet, else updates it.</summary>
        public int Insert_Update_MsnEntity(QQContactEntity e)
        {
            e.DataTable_Action_ = e.ID == 0 ? DataTable_Action.Insert : DataTable_Action.Update;
            return RUD_QQContactEntity(e);
        }

        public int RUD_QQContactEntity(QQContactEntity e)
        {
            return DbHelper.RUD("QQContact", e);
        }
    }
}
