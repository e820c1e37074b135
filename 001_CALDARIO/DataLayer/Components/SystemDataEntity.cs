/*
 * Plain property bag for the site's settings: Chinese and English titles, keywords and
 * descriptions, contact and logo texts, two footer texts and seven int counts.
 */
namespace DataLayer.Components
{
    /// <summary>The site settings: titles, head tags, footer texts and the list sizes of the fronts.</summary>
    public class SystemDataEntity : Entity
    {
        public string WSTitle { get; set; }
        public string GcKey { get; set; }
        public string GcDescp { get; set; }
        /// <summary>
        /// En-prefixed counterparts of WSTitle, GcKey and GcDescp for the English site.
        /// </summary>
        public string EnWSTitle { get; set; }
        public string EnGcKey { get; set; }
        public string EnGcDescp { get; set; }
        public string CallPhone { get; set; }
        public string GcEmail { get; set; }
        public string GcAdd { get; set; }
        public string GcPost { get; set; }
        public string LogoUrl { get; set; }
        public string GcICP { get; set; }
        public string RegBottom { get; set; }
        public string UnRegBottom { get; set; }
        /// <summary>
        /// These ints have no default, so each is 0 until assigned.
        /// </summary>
        public int FontNewsNum { get; set; }
        public int FontProsNum { get; set; }
        public int FontDownsNum { get; set; }
        public int FontOthersNum { get; set; }
        public int IndexNewsNum { get; set; }
        public int IndexProNum { get; set; }
        public int IndexAboutNum { get; set; }
    }
}
