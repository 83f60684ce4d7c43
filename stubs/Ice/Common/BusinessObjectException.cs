// Stand-in for the ERP client framework's business error (see README).
namespace Ice.Common
{
    /// <summary>An error the application server reports about the data.</summary>
    public class BusinessObjectException : System.Exception
    {
        public BusinessObjectException(string message) : base(message) { }
    }
}
