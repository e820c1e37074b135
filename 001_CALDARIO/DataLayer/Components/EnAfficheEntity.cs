/*
 * English counterpart of AfficheEntity. AddDate keeps no En prefix and defaults to construction
 * time.
 */
using System;

namespace DataLayer.Components
{
    /// <summary>The English announcement and company introduction.</summary>
    public class EnAfficheEntity : Entity
    {
        public string EnTitle { get; set; }
        public DateTime AddDate { get; set; } = DateTime.Now;
        public string EnContent { get; set; }
        public string EnAboutUs { get; set; }
    }
}
