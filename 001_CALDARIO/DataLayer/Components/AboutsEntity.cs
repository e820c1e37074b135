/*
 * Holds one "about us" page: its title, body, template and order. AddDate starts at the moment the
 * entity is constructed.
 */
using System;

namespace DataLayer.Components
{
    /// <summary>An "about us" page.</summary>
    public class AboutsEntity : Entity
    {
        public string Title { get; set; }
        public string AContent { get; set; }
        public string TemPlate { get; set; }
        public DateTime AddDate { get; set; } = DateTime.Now;
        public int AOrder { get; set; }
    }
}
