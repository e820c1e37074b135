namespace DataLayer.Components
{
    /// <summary>A list query: the Where fragment ("Where ..."), the sort, the page and the fields.</summary>
    public class QueryParam
    {
        public string Where { get; set; } = "";
        public string Orderfld { get; set; } = "ID";
        /// <summary>EnumHelper.OrderType: 0 ascending, 1 descending.</summary>
        public int OrderType { get; set; }
        public int PageIndex { get; set; } = 1;
        /// <summary>Rows a page; 0 gives every row.</summary>
        public int PageSize { get; set; }
        public string ReturnFields { get; set; } = "*";
    }
}
