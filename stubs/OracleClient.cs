// Stand-in for the Oracle client (System.Data.OracleClient): no Oracle server can be had here, and
// Mono's own copy lacks OracleParameterCollection.AddWithValue. It holds only what the project
// calls; every member that needs the server throws.
using System;
using System.Collections.Generic;

namespace System.Data.OracleClient
{
    public class OracleConnection
    {
        public OracleConnection(string connectionString)
        {
        }

        public void Open()
        {
            throw new InvalidOperationException("No Oracle server is here: cannot open a connection.");
        }

        /// <summary>
        /// The connection is never open, so closing it has nothing to do.
        /// </summary>
        public void Close()
        {
        }
    }

    public class OracleCommand
    {
        private readonly OracleParameterCollection parameters = new OracleParameterCollection();

        public OracleCommand(string commandText, OracleConnection connection)
        {
        }

        public CommandType CommandType { get; set; }

        public OracleParameterCollection Parameters
        {
            get { return parameters; }
        }

        public OracleDataReader ExecuteReader()
        {
            throw new InvalidOperationException("No Oracle server is here: cannot run a query.");
        }
    }

    public class OracleParameterCollection : Dictionary<string, object>
    {
        public void AddWithValue(string parameterName, object value)
        {
            Add(parameterName, value);
        }
    }

    /// <summary>
    /// Only ExecuteReader would make one, and it cannot run here.
    /// </summary>
    public class OracleDataReader
    {
        private OracleDataReader()
        {
        }

        public bool HasRows
        {
            get { throw new InvalidOperationException("No Oracle server is here."); }
        }

        public bool Read()
        {
            throw new InvalidOperationException("No Oracle server is here.");
        }

        public object this[string name]
        {
            get { throw new InvalidOperationException("No Oracle server is here."); }
        }
    }
}
