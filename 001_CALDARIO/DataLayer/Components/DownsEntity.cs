/*
 * Holds one download: its class and class path, its name and descriptive fields, its picture and
 * file links, a hit count, and keywords and description for the page head.
 */
using System;

namespace DataLayer.Components
{
    /// <summary>A download.</summary>
    public class DownsEntity : Entity
    {
        public int DClassID { get; set; }
        public string DClassPath { get; set; }
        public string DName { get; set; }
        public string Softclass { get; set; }
        public string Language { get; set; }
        public string DSystem { get; set; }
        public int Hits { get; set; }
        public string DTemplate { get; set; }
        /// <summary>
        /// Defaults to DateTime.Now when constructed, so a new download is dated unless the caller
        /// sets it.
        /// </summary>
        public DateTime AddDate { get; set; } = DateTime.Now;
        public string DContent { get; set; }
        public string PhotoUrl { get; set; }
        public string DownloadUrl { get; set; }
        /// <summary>
        /// This is free text rather than a number, so the size shows as it was entered.
        /// </summary>
        public string FileSize { get; set; }
        public string DKey { get; set; }
        public string DDescp { get; set; }
    }
}
