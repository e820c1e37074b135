/*
 * Plain property bag for a product comment, tied to its product by ProId.
 */
using System;

namespace DataLayer.Components
{
    /// <summary>A comment on a product and its reply.</summary>
    public class ProCommentEntity : Entity
    {
        public int ProId { get; set; }
        public int PLanguang { get; set; }
        public string PTitle { get; set; }
        public string PContent { get; set; }
        public string PUserName { get; set; }
        public string PEmail { get; set; }
        public string PUsserIp { get; set; }
        public string PReContent { get; set; }
        /// <summary>
        /// Has no default, so it stays DateTime.MinValue until assigned.
        /// </summary>
        public DateTime PAddDate { get; set; }
    }
}
