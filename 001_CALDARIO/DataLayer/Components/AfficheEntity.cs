/*
 * Holds the announcement's title, date and text together with the company introduction. AddDate
 * defaults to the construction time.
 */
using System;

namespace DataLayer.Components
{
    /// <summary>The announcement and the company introduction.</summary>
    public class AfficheEntity : Entity
    {
        public string Title { get; set; }
        public DateTime AddDate { get; set; } = DateTime.Now;
        public string AContent { get; set; }
        public string AboutUs { get; set; }
    }
}
