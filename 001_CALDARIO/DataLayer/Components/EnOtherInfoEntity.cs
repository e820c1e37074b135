/*
 * Holds one English item of other information: its class ID and class path, a title, body,
 * keywords, description and template path. EnAddDate defaults to the moment the entity is
 * constructed.
 */
using System;

namespace DataLayer.Components
{
    /// <summary>An English item of other information.</summary>
    public class EnOtherInfoEntity : Entity
    {
        public int EnOtherClassId { get; set; }
        public string EnOtherClassPath { get; set; }
        public string EnOtherTitle { get; set; }
        public string EnOtherContent { get; set; }
        public string EnOtherKey { get; set; }
        public string EnOtherDescp { get; set; }
        public string EnOtherTPlath { get; set; }
        public DateTime EnAddDate { get; set; } = DateTime.Now;
    }
}
