/*
 * Plain property bag for one library picture, with AddDate set to local time when the object is
 * built.
 */
using System;

namespace DataLayer.Components
{
    /// <summary>A picture of the photo library.</summary>
    public class PhotoEntity : Entity
    {
        public string PhotoName { get; set; }
        public string PhotoPath { get; set; }
        public string PhotoUrl { get; set; }
        public string PhotoDescp { get; set; }
        public DateTime AddDate { get; set; } = DateTime.Now;
    }
}
