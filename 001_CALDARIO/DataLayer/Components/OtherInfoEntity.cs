/*
 * Plain property bag for an information item, filed under a class by both OtherClassId and the
 * path text OtherClassPath.
 */
using System;

namespace DataLayer.Components
{
    /// <summary>An item of other information.</summary>
    public class OtherInfoEntity : Entity
    {
        public int OtherClassId { get; set; }
        public string OtherClassPath { get; set; }
        public string OtherTitle { get; set; }
        public string OtherContent { get; set; }
        public string OtherKey { get; set; }
        public string OtherDescp { get; set; }
        public string OtherTPlath { get; set; }
        /// <summary>
        /// Local time at construction unless assigned.
        /// </summary>
        public DateTime AddDate { get; set; } = DateTime.Now;
    }
}
