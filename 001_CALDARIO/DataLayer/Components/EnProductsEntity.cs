/*
 * Holds one English product: long and short names, a number, its class and class path, two prices,
 * int counters and flags, and a sort order. It also keeps a template path, body, big and small
 * pictures, head keywords and description, and a role list. The rest are related news and product
 * lists and attribute name and value strings.
 */
using System;

namespace DataLayer.Components
{
    /// <summary>An English product.</summary>
    public class EnProductsEntity : Entity
    {
        public string EnProLongName { get; set; }
        public string EnProShortName { get; set; }
        public string EnProNum { get; set; }
        public int EnProClassId { get; set; }
        public string EnProClassPath { get; set; }
        /// <summary>
        /// The prices are decimal, matching the 0m that Common.Check gives an empty Float field.
        /// </summary>
        public decimal EnProPrice { get; set; }
        public decimal EnProPPice { get; set; }
        public int EnProGuChun { get; set; }
        public int EnProJF { get; set; }
        public int EnProIsHot { get; set; }
        public int EnProIsNew { get; set; }
        public int EnProIsRec { get; set; }
        public int EnProIsSpec { get; set; }
        public int EnProIsUp { get; set; }
        public int EnProLookCount { get; set; }
        public int EnProSortOrder { get; set; }
        public string EnProTemPath { get; set; }
        /// <summary>
        /// Defaults to DateTime.Now when constructed.
        /// </summary>
        public DateTime EnProAddDate { get; set; } = DateTime.Now;
        public string EnProContent { get; set; }
        public string EnProBigPic { get; set; }
        public string EnProSmallPic { get; set; }
        public string EnProKey { get; set; }
        public string EnProDescp { get; set; }
        /// <summary>
        /// A string that can hold a ",0,2," style role list as CheckUserLook reads it.
        /// </summary>
        public string EnProRole { get; set; }
        public string EnProNews { get; set; }
        public string EnProIds { get; set; }
        public string EnProAttName { get; set; }
        public string EnProAttValue { get; set; }
    }
}
