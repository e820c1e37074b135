/*
 * Holds a guest-book message with its writer's name, e-mail and IP, plus the reply.
 */
using System;

namespace DataLayer.Components
{
    /// <summary>A guest-book message and its reply (Languangs 1 Chinese, 0 English).</summary>
    public class CommentEntity : Entity
    {
        public string Title { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string CContent { get; set; }
        public string ReContent { get; set; }
        public string UsserIp { get; set; }
        /// <summary>
        /// AddDate has no initialiser, so a new comment holds DateTime.MinValue until a caller sets
        /// it.
        /// </summary>
        public DateTime AddDate { get; set; }
        public int Languangs { get; set; }
    }
}
