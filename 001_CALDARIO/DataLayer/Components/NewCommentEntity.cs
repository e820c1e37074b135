/*
 * Holds a comment on a news item: the item's ID and language, the title and text, the writer's
 * name, e-mail and IP, and the reply.
 */
using System;

namespace DataLayer.Components
{
    /// <summary>A comment on a news item and its reply.</summary>
    public class NewCommentEntity : Entity
    {
        public int NNewId { get; set; }
        public int NLanguang { get; set; }
        public string NTitle { get; set; }
        public string NContent { get; set; }
        public string NUserName { get; set; }
        public string NEmail { get; set; }
        public string NUsserIp { get; set; }
        public string NReContent { get; set; }
        /// <summary>
        /// Has no initialiser, so a new comment holds DateTime.MinValue until set.
        /// </summary>
        public DateTime NAddDate { get; set; }
    }
}
