/*
 * English counterpart of AboutsEntity, holding the title, body, template and order under
 * En-prefixed names. EnAddDate starts at construction time.
 */
using System;

namespace DataLayer.Components
{
    /// <summary>An English "about us" page.</summary>
    public class EnAboutsEntity : Entity
    {
        public string EnTitle { get; set; }
        public string EnContent { get; set; }
        public string EnTemplate { get; set; }
        public DateTime EnAddDate { get; set; } = DateTime.Now;
        public int EnOrderBy { get; set; }
    }
}
