/*
 * Holds one English download, mirroring DownsEntity with an En prefix on every property name: its
 * class and path, its name and descriptive fields, its picture and file links, hits and head
 * keywords.
 */
using System;

namespace DataLayer.Components
{
    /// <summary>An English download.</summary>
    public class EnDownsEntity : Entity
    {
        public int EnDClassID { get; set; }
        public string EnDClassPath { get; set; }
        public string EnDName { get; set; }
        public string EnSoftclass { get; set; }
        public string EnLanguage { get; set; }
        public string EnDSystem { get; set; }
        /// <summary>
        /// EnHits is a plain int counter.
        /// </summary>
        public int EnHits { get; set; }
        public string EnDTemplate { get; set; }
        /// <summary>
        /// Defaults to DateTime.Now at construction, so a new download is dated unless the caller
        /// sets it.
        /// </summary>
        public DateTime EnAddDate { get; set; } = DateTime.Now;
        public string EnDContent { get; set; }
        public string EnPhotoUrl { get; set; }
        public string EnDownloadUrl { get; set; }
        public string EnFileSize { get; set; }
        public string EnDKey { get; set; }
        public string EnDDescp { get; set; }
    }
}
