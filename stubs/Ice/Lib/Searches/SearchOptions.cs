// Stand-in for the ERP client framework's search options (see README).
namespace Ice.Lib.Searches
{
    public enum SearchMode { None, ShowDialog }

    public enum DataSetMode { NoDataSet, RecordSet }

    /// <summary>What to search for: a where clause over the primary table and a sort column.</summary>
    public class SearchOptions
    {
        public SearchOptions(SearchMode mode) { SearchMode = mode; }

        public SearchMode SearchMode { get; set; }
        public DataSetMode DataSetMode { get; set; }
        public string PrimaryTableName { get; set; }
        public string WhereClause { get; set; }
        public string SortByColumn { get; set; } = "ID";
    }
}
