using System;
using System.Data;
namespace VelnoTix
{
    /// <summary>
    /// Result of ExecuteStoredProcedureWithParamsOutputAndDataTable. Output holds either the output
    /// value or an error message, so check ExceptionEx and Result before trusting it.
    /// </summary>
    public class SPResult
    {
        private string _output;

        public string Output
        {
            get { return _output; }
            set { _output = value; }
        }

        private DataTable _dtResults;

        public DataTable Result
        {
            get { return _dtResults; }
            set { _dtResults = value; }
        }


        private Exception _ex;

        public Exception ExceptionEx
        {
            get { return _ex; }
            set { _ex = value; }
        }
    }
}
