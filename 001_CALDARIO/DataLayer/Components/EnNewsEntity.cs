/*
 * Holds one English news item, mirroring NewsEntity under En-prefixed names. It has title,
 * publisher and source, int display flags, a sort number, a template path, body, description,
 * keywords, reply and picture, plus its class and class path, related news and products, and a
 * read count.
 */
using System;

namespace DataLayer.Components
{
    /// <summary>An English news item.</summary>
    public class EnNewsEntity : Entity
    {
        public string EnTitle { get; set; }
        public string EnPlusher { get; set; }
        public string EnNewSource { get; set; }
        public int EnCommCount { get; set; }
        public int EnIsFirst { get; set; }
        public int EnIsHot { get; set; }
        public int EnIsPic { get; set; }
        public int EnIsRec { get; set; }
        public int EnIsShowFont { get; set; }
        public int EnIsTop { get; set; }
        public int EnSortNum { get; set; }
        public string EnNewTpath { get; set; }
        public DateTime EnAddDate { get; set; } = DateTime.Now;
        public string EnNewContent { get; set; }
        public string EnNewDesp { get; set; }
        public string EnNewKey { get; set; }
        public string EnNewReContent { get; set; }
        public string EnNewPic { get; set; }
        /// <summary>
        /// This is a string rather than an int, able to hold a role list in the ",0,2," form that
        /// CheckUserLook reads; 0 there lets everybody see.
        /// </summary>
        public string EnRoleId { get; set; }
        public int EnClassId { get; set; }
        /// <summary>
        /// Shares its name with the class tree's path column, whose form is ",A,B,".
        /// </summary>
        public string EnClassPath { get; set; }
        public string EnAddNews { get; set; }
        public string EnAddPros { get; set; }
        public int EnNewRcount { get; set; }
    }
}
