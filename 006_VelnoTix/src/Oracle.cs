/*
 * Runs Oracle stored procedures and raw SQL for callers that pass SqlParameter arrays, filling the
 * BaseConnection contract with the Oracle client. The constructor builds a connection string from
 * the stored credentials and proves it with TestConnection. In always-open mode it then opens Conn
 * for the life of the object. Each Run method either reuses that open Conn or replaces Conn with a
 * fresh OracleConnection, which it closes in its finally block. Caller parameters are copied into
 * new OracleParameter objects, so output values are read back from the command and never reach the
 * caller's array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Data.Common;
using System.Data.SqlClient;
using VelnoTix;


namespace VelnoTix
{
    public class Oracle : BaseConnection
    {

        /// <summary>
        /// Set by BuildConnectionString before Conn is created; every per-call OracleConnection is
        /// built from it.
        /// </summary>
        private string connectionString;
        /// <summary>
        /// When false, every Run method opens and closes its own connection. When true, all calls
        /// share the one Conn that the six-argument constructor opened, and it stays open until
        /// CloseConnection.
        /// </summary>
        private bool isConnectionAllwaysOpen = false;

        /// <summary>
        /// Leaves always-open mode off, so this instance opens a connection per call. The
        /// credentials must be stored before BuildConnectionString runs because it reads them. A
        /// failed open surfaces only as this generic exception, since TestConnection discards the
        /// cause.
        /// </summary>
        public Oracle(string server, string username, string password, string database, ConnectionType type)
        {
            Server = server;
            Username = username;
            Password = password;
            DataBase = database;
            this.ConnectionType = type;
            BuildConnectionString();
            Conn = new OracleConnection(connectionString);
            if (!TestConnection())
                throw new Exception("Connection Details Incorrect");

        }
        /// <summary>
        /// The flag is set before the test so later calls see it. With the flag true, Conn is
        /// opened again right after TestConnection has closed it, and it stays open.
        /// </summary>
        public Oracle(string server, string username, string password, string database, ConnectionType type, bool Is_Connection_Allways_Open)
        {
            Server = server;
            Username = username;
            Password = password;
            DataBase = database;
            this.ConnectionType = type;
            isConnectionAllwaysOpen = Is_Connection_Allways_Open;
            BuildConnectionString();
            Conn = new OracleConnection(connectionString);
            if (!TestConnection())
                throw new Exception("Connection Details Incorrect");

            if (isConnectionAllwaysOpen)
                Conn.Open();
        }

        /// <summary>
        /// Data Source takes the DataBase value, so the connect name goes in the database argument
        /// and Server never reaches the string. With operating-system authentication, User Id=/
        /// makes Oracle take the identity from the OS, and no password is sent.
        /// </summary>
        public override void BuildConnectionString()
        {
            switch (this.ConnectionType)
            {
                case ConnectionType.SQLAuthentication:
                    connectionString = string.Format(@"Data Source={0};User Id={1};Password={2};", DataBase, Username, Password);

                    break;
                case ConnectionType.WindowsAuthentication:
                    connectionString = string.Format(@"User Id=/;Data Source={0}", DataBase);
                    break;
                // Any ConnectionType value outside the two named members, such as a cast integer
                // 5, ends construction here.
                default:
                    throw new Exception("Connection Type Not Defined");
            }
        }
        /// <summary>
        /// Opens and closes Conn once. The finally block also runs after return true, so Conn is
        /// left closed in both outcomes, and any exception becomes false.
        /// </summary>
        public override bool TestConnection()
        {
            try
            {
                this.Conn.Open();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                this.Conn.Close();
            }
        }

        /// <summary>
        /// Executes the procedure for its side effects only. Just the name and value of each
        /// SqlParameter are copied, so Direction and Size are dropped and every parameter goes in
        /// as input.
        /// </summary>
        public override void RunStoredProc(string procName, SqlParameter[] parameters)
        {
            OracleCommand command;
            try
            {
                if (!isConnectionAllwaysOpen)
                {
                    // Because Conn is replaced here, CloseConnection and later calls act on the
                    // latest call's connection, not on the constructor's.
                    Conn = new OracleConnection(connectionString);
                    Conn.Open();
                }
                command = new OracleCommand(procName, Conn as OracleConnection);
                // CommandTimeout is in seconds, so the procedure may run four minutes before it is
                // aborted.
                command.CommandTimeout = 240;
                command.CommandType = CommandType.StoredProcedure;
                if (parameters != null)
                {
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        command.Parameters.Add(new OracleParameter(parameters[i].ParameterName, parameters[i].Value));
                    }
                }
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Rethrown as a plain Exception that carries only the message, so callers cannot
                // catch OracleException from this method or see the inner stack.
                throw new Exception(ex.Message);
            }
            finally
            {
                if (!isConnectionAllwaysOpen)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Fills a DataSet with each result set the procedure returns, one DataTable per set. Fill
        /// finds Conn already open and leaves it open, so the finally block still decides when it
        /// closes.
        /// </summary>
        public override DataSet RunStoredProcDataSet(string procName, SqlParameter[] parameters)
        {
            OracleCommand command;
            try
            {
                if (!isConnectionAllwaysOpen)
                {
                    Conn = new OracleConnection(connectionString);
                    Conn.Open();
                }
                command = new OracleCommand(procName, Conn as OracleConnection);
                command.CommandTimeout = 240;
                command.CommandType = CommandType.StoredProcedure;

                if (parameters != null)
                {
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        command.Parameters.Add(new OracleParameter(parameters[i].ParameterName, parameters[i].Value));
                    }
                }

                OracleDataAdapter adapter = new OracleDataAdapter(command);
                DataSet ds = new DataSet();

                adapter.Fill(ds);
                return ds;
            }
            catch (OracleException ex)
            {
                // Unlike the other methods, an OracleException keeps its type here, while every
                // other failure is wrapped in a plain Exception.
                throw ex;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                if (!isConnectionAllwaysOpen)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Returns the first parameter whose Direction is Output, as text, or null when none is
        /// marked Output. InputOutput and ReturnValue parameters are not matched.
        /// </summary>
        public override string RunStoredProcOutput(string procName, SqlParameter[] parameters)
        {
            OracleCommand command;
            try
            {
                if (!isConnectionAllwaysOpen)
                {
                    Conn = new OracleConnection(connectionString);
                    Conn.Open();
                }
                command = new OracleCommand(procName, Conn as OracleConnection);
                command.CommandTimeout = 240;
                command.CommandType = CommandType.StoredProcedure;
                if (parameters != null)
                {
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        // Direction and Size are copied here because output values need them; Size
                        // gives the buffer length for string outputs.
                        command.Parameters.Add(new OracleParameter(parameters[i].ParameterName, parameters[i].Value) { Direction = parameters[i].Direction, Size = parameters[i].Size });
                    }
                }

                command.ExecuteNonQuery();
                for (int i = 0; parameters != null && i < parameters.Length; i++)
                {
                    // command.Parameters[i] lines up with parameters[i] because both were filled
                    // in the same order. A database null becomes an empty string through
                    // DBNull.ToString.
                    if (parameters[i].Direction == ParameterDirection.Output)
                        return command.Parameters[i].Value.ToString();
                }
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                if (!isConnectionAllwaysOpen)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Collects every Output value in parameter order. With outputs at positions 1 and 3 of
        /// four parameters, the list holds those two values in that order. A call with no Output
        /// parameters returns null, not an empty list.
        /// </summary>
        public override List<string> RunStoredProcMultiOutput(string procName, SqlParameter[] parameters)
        {
            List<string> lstOutputs;
            OracleCommand command;
            try
            {
                if (!isConnectionAllwaysOpen)
                {
                    Conn = new OracleConnection(connectionString);
                    Conn.Open();
                }
                command = new OracleCommand(procName, Conn as OracleConnection);
                command.CommandTimeout = 240;
                command.CommandType = CommandType.StoredProcedure;
                if (parameters != null)
                {
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        command.Parameters.Add(new OracleParameter(parameters[i].ParameterName, parameters[i].Value) { Direction = parameters[i].Direction, Size = parameters[i].Size });
                    }
                }

                command.ExecuteNonQuery();
                lstOutputs = new List<string>();
                for (int i = 0; parameters != null && i < parameters.Length; i++)
                {
                    if (parameters[i].Direction == ParameterDirection.Output)
                        lstOutputs.Add(command.Parameters[i].Value.ToString());
                }
                if(lstOutputs.Count>0)
                    return lstOutputs;
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                if (!isConnectionAllwaysOpen)
                    Conn.Close();
            }
        }
        /// <summary>
        /// The text is sent to the database as given, and no parameters can be bound to it.
        /// </summary>
        public override DataSet RunSQLStatment(string sql)
        {
            DataSet data;
            try
            {
                data = new DataSet();
                if (!isConnectionAllwaysOpen)
                {
                    Conn = new OracleConnection(connectionString);
                    Conn.Open();
                }
                OracleDataAdapter ada = new OracleDataAdapter(sql, Conn as OracleConnection);

                ada.Fill(data);
                return data;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                if (!isConnectionAllwaysOpen)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Returns an open reader, so no finally block closes the connection. In per-call mode,
        /// CommandBehavior.CloseConnection closes the connection when the caller closes the reader.
        /// Parameters are copied by name and value only, as in RunStoredProc.
        /// </summary>
        public override DbDataReader RunStoredProcReader(string procName, SqlParameter[] parameters)
        {
            try
            {
                if (!isConnectionAllwaysOpen)
                {
                    Conn = new OracleConnection(connectionString);
                    Conn.Open();
                }
                OracleCommand command = new OracleCommand(procName, Conn as OracleConnection);
                command.CommandTimeout = 240;
                command.CommandType = CommandType.StoredProcedure;
                if (parameters != null)
                {
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        command.Parameters.Add(new OracleParameter(parameters[i].ParameterName, parameters[i].Value));
                    }
                }
                return command.ExecuteReader(isConnectionAllwaysOpen ? CommandBehavior.Default : CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                // The reader never came back, so nothing else would close the per-call connection;
                // it is closed here before the rethrow.
                if (!isConnectionAllwaysOpen)
                    Conn.Close();
                throw new Exception(ex.Message);

            }
        }
        public override SPResult ExecuteStoredProcedureWithParamsOutputAndDataTable(string procName, SqlParameter[] parameters, string outputParamString)
        {
            return null;
        }
        /// <summary>
        /// Closes whatever connection Conn holds at the moment. In per-call mode that is the last
        /// call's connection, which is usually already closed. This is how always-open mode
        /// releases its connection.
        /// </summary>
        public override void CloseConnection()
        {

            if (Conn.State == ConnectionState.Open)
                Conn.Close();
        }

    }
}
