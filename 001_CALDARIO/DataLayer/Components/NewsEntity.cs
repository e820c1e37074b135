/*
 * Holds one Chinese news item. It has title, publisher and source, a comment count, int display
 * flags and a sort number. It also keeps a template path, body, description, keywords, reply,
 * picture and role list, plus its class and class path, related news and products, and a read
 * count.
 */
using System;

namespace DataLayer.Components
{
    /// <summary>A Chinese news item.</summary>
    public class NewsEntity : Entity
    {
        public string Title { get; set; }
        public string Plusher { get; set; }
        public string NewSource { get; set; }
        public int CommCount { get; set; }
        public int IsFirst { get; set; }
        public int IsHot { get; set; }
        public int IsPic { get; set; }
        public int IsRec { get; set; }
        public int IsShowFont { get; set; }
        public int IsTop { get; set; }
        public int SortNum { get; set; }
        public string NewTpath { get; set; }
        /// <summary>
        /// Defaults to DateTime.Now at construction, so a new item is dated unless the caller sets
        /// it.
        /// </summary>
        public DateTime AddDate { get; set; } = DateTime.Now;
        public string NewContent { get; set; }
        public string NewDesp { get; set; }
        public string NewKey { get; set; }
        public string NewReContent { get; set; }
        public string NewPic { get; set; }
        /// <summary>
        /// RoleId is a string, able to hold a ",0,2," role list for CheckUserLook; an empty list or
        /// one holding 0 lets everybody see.
        /// </summary>
        public string RoleId { get; set; }
        public int ClassId { get; set; }
        /// <summary>
        /// Shares its name with ClassEntity.ClassPath, the ",A,B," path from the root.
        /// </summary>
        public string ClassPath { get; set; }
        public string AndNews { get; set; }
        public string AndPros { get; set; }
        public int NewRcount { get; set; }
    }
}
