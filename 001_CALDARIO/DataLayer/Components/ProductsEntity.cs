/*
 * Plain property bag for a Chinese product row; every member is an auto-property and only
 * ProAddDate has an initializer.
 */
using System;

namespace DataLayer.Components
{
    /// <summary>A Chinese product.</summary>
    public class ProductsEntity : Entity
    {
        public string ProLongName { get; set; }
        public string ProShortName { get; set; }
        public string ProNum { get; set; }
        /// <summary>
        /// Class ID, stored beside the ProClassPath text, so moving a product to another class
        /// means setting both.
        /// </summary>
        public int ProClassId { get; set; }
        /// <summary>
        /// Path text of the class; the English product queries pick sub-classes by matching a path
        /// like this as a prefix.
        /// </summary>
        public string ProClassPath { get; set; }
        public decimal ProPrice { get; set; }
        public decimal ProPPice { get; set; }
        public int ProGuChun { get; set; }
        public int ProJF { get; set; }
        public int ProIsHot { get; set; }
        public int ProIsNew { get; set; }
        public int ProIsRec { get; set; }
        public int ProIsSpec { get; set; }
        public int ProIsUp { get; set; }
        public int ProLookCount { get; set; }
        public int ProSortOrder { get; set; }
        public string ProTemPath { get; set; }
        /// <summary>
        /// Local time at construction unless assigned.
        /// </summary>
        public DateTime ProAddDate { get; set; } = DateTime.Now;
        public string ProContent { get; set; }
        public string ProBigPic { get; set; }
        public string ProSmallPic { get; set; }
        public string ProKey { get; set; }
        public string ProDescp { get; set; }
        public string ProRole { get; set; }
        public string ProNews { get; set; }
        public string ProIds { get; set; }
        public string ProAttName { get; set; }
        public string ProAttValue { get; set; }
    }
}
