/*
 * Defines the connection contract and its SQL Server implementation. BaseConnection holds the
 * server, credentials, authentication choice and current IDbConnection, and declares the
 * operations each provider supplies. SQL builds its connection string from those values and proves
 * it in the constructor. It then runs stored procedures or raw SQL, either on one connection kept
 * open from construction or on a fresh SqlConnection per call that a finally block closes. Most
 * methods add the caller's SqlParameter objects directly, so output values are written back into
 * the caller's array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using VelnoTix;


namespace VelnoTix
{
    /// <summary>
    /// Value 0 is WindowsAuthentication, so a ConnectionType field that was never set selects
    /// integrated security.
    /// </summary>
    public enum ConnectionType
    {
        WindowsAuthentication = 0,
        SQLAuthentication = 1
    }
    /// <summary>
    /// Holds the credentials both providers read in BuildConnectionString, and the one current
    /// connection every Run method works on.
    /// </summary>
    public abstract class BaseConnection
    {
        private string server, username, password, database;
        private ConnectionType connectionType;
        private IDbConnection conn;

        public string Server
        {
            get { return server; }
            set { server = value; }
        }
        public string Username
        {
            get { return username; }
            set { username = value; }
        }
        public string Password
        {
            get { return password; }
            set { password = value; }
        }
        public string DataBase
        {
            get { return database; }
            set { database = value; }
        }
        public ConnectionType ConnectionType
        {
            get { return connectionType; }
            set { connectionType = value; }
        }

        /// <summary>
        /// Typed as IDbConnection so each subclass can keep its own provider's connection and cast
        /// it back with as. In per-call mode the Run methods overwrite it on every call.
        /// </summary>
        public IDbConnection Conn
        {
            get { return conn; }
            set { conn = value; }
        }


        /// <summary>
        /// Must run after the credential properties are set and before Conn is created, because the
        /// subclasses build Conn from its result.
        /// </summary>
        public abstract void BuildConnectionString();
        public abstract bool TestConnection();
        public abstract DataSet RunSQLStatment(string sql);
        public abstract void RunStoredProc(string procName, SqlParameter[] parameters);
        public abstract DbDataReader RunStoredProcReader(string procName, SqlParameter[] parameters);
        public abstract DataSet RunStoredProcDataSet(string procName, SqlParameter[] parameters);
        public abstract string RunStoredProcOutput(string procName, SqlParameter[] parameters);
        public abstract List<string> RunStoredProcMultiOutput(string procName, SqlParameter[] parameters);
        public abstract SPResult ExecuteStoredProcedureWithParamsOutputAndDataTable(string procName, SqlParameter[] parameters, string outputParamString);
        public abstract void CloseConnection();
    }
    /// <summary>
    /// Each Run method gets an open connection and builds a StoredProcedure command. Unless noted,
    /// it wraps failures in a plain Exception that carries only the message.
    /// </summary>
    public class SQL : BaseConnection
    {

        /// <summary>
        /// Filled by BuildConnectionString; each per-call SqlConnection is created from it.
        /// </summary>
        private string connectionString;
        /// <summary>
        /// False means a connection per call; true means the shared Conn opened in the six-argument
        /// constructor stays open until CloseConnection.
        /// </summary>
        private bool isConnectionAllwaysOpen = false;

        /// <summary>
        /// Keeps per-call mode. The properties are set first because BuildConnectionString reads
        /// them. Any failure to open becomes the same generic message, since TestConnection
        /// swallows the cause.
        /// </summary>
        public SQL(string server, string username, string password, string database, ConnectionType type)
        {
            Server = server;
            Username = username;
            Password = password;
            DataBase = database;
            this.ConnectionType = type;
            BuildConnectionString();
            Conn = new SqlConnection(connectionString);
            if (!TestConnection())
                throw new Exception("Connection Details Incorrect");

        }
        /// <summary>
        /// After the test has closed Conn, always-open mode opens it again and leaves it open for
        /// the life of the object.
        /// </summary>
        public SQL(string server, string username, string password, string database, ConnectionType type, bool Is_Connection_Allways_Open)
        {
            Server = server;
            Username = username;
            Password = password;
            DataBase = database;
            this.ConnectionType = type;
            isConnectionAllwaysOpen = Is_Connection_Allways_Open;
            BuildConnectionString();
            Conn = new SqlConnection(connectionString);
            if (!TestConnection())
                throw new Exception("Connection Details Incorrect");

            if (isConnectionAllwaysOpen)
                Conn.Open();
        }
        
        /// <summary>
        /// The finally block also runs after return true, so Conn ends closed whether the open
        /// worked or not; any exception maps to false.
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
        /// Server becomes Data Source and DataBase becomes Initial Catalog. Integrated
        /// Security=SSPI logs on as the Windows account running the process, so Username and
        /// Password are not used in that case.
        /// </summary>
        public override void BuildConnectionString()
        {
            switch (this.ConnectionType)
            {
                case ConnectionType.SQLAuthentication:
                    connectionString = string.Format(@"Data Source={0};Initial Catalog={1};User Id={2};Password={3};", Server, DataBase, Username, Password);
                    break;
                case ConnectionType.WindowsAuthentication:
                    connectionString = string.Format(@"Data Source={0};Initial Catalog={1};Persist Security Info=False;Integrated Security=SSPI;", Server, DataBase);
                    break;
                // Reached only by a ConnectionType value outside the two named members, which
                // stops construction.
                default:
                    throw new Exception("Connection Type Not Defined");
            }
        }
        /// <summary>
        /// Adds the caller's own SqlParameter objects, with their Direction, Size and type kept.
        /// Output values are therefore written back into the array even though nothing is returned.
        /// </summary>
        public override void RunStoredProc(string procName, SqlParameter[] parameters)
        {
            SqlCommand command;
            try
            {
                if (!isConnectionAllwaysOpen)
                {
                    Conn = new SqlConnection(connectionString);
                    Conn.Open();
                }
                command = new SqlCommand(procName, Conn as SqlConnection);
                // 7200 seconds, two hours, before ADO.NET aborts the command.
                command.CommandTimeout = 7200;
                command.CommandType = CommandType.StoredProcedure;
                if (parameters != null)
                {
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        command.Parameters.Add(parameters[i]);
                    }
                }
                command.ExecuteNonQuery();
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
        /// Only this method copies each parameter into a new SqlParameter from its name and value.
        /// Direction is therefore lost, the type is inferred from the value, and the caller's
        /// objects are untouched. Fill leaves the already-open connection open for the finally
        /// block to handle.
        /// </summary>
        public override DataSet RunStoredProcDataSet(string procName, SqlParameter[] parameters)
        {
            SqlCommand command;
            try
            {
                if (!isConnectionAllwaysOpen)
                {
                    Conn = new SqlConnection(connectionString);
                    Conn.Open();
                }
                command = new SqlCommand(procName, Conn as SqlConnection);
                command.CommandTimeout = 7200;
                command.CommandType = CommandType.StoredProcedure;

                if (parameters != null)
                {
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        command.Parameters.Add(new SqlParameter(parameters[i].ParameterName, parameters[i].Value));
                    }
                }

                SqlDataAdapter adapter = new SqlDataAdapter(command);
                DataSet ds = new DataSet();

                adapter.Fill(ds);
                return ds;
            }
            catch (SqlException ex)
            {
                // SqlException keeps its type here; any other failure is wrapped below.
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
        /// Reads the value straight from the caller's parameter after execution, since that same
        /// object was added to the command. The first Output parameter in array order wins, and
        /// null is returned when none is Output.
        /// </summary>
        public override string RunStoredProcOutput(string procName, SqlParameter[] parameters)
        {
            SqlCommand command;
            try
            {
                if (!isConnectionAllwaysOpen)
                {
                    Conn = new SqlConnection(connectionString);
                    Conn.Open();
                }
                command = new SqlCommand(procName, Conn as SqlConnection);
                command.CommandTimeout = 7200;
                command.CommandType = CommandType.StoredProcedure;
                if (parameters != null)
                {
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        command.Parameters.Add(parameters[i]);
                    }
                }
                command.ExecuteNonQuery();
                for (int i = 0; parameters != null && i < parameters.Length; i++)
                {
                    if (parameters[i].Direction == ParameterDirection.Output)
                        return parameters[i].Value.ToString();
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
        /// Like RunStoredProcOutput, but gathers every Output value in array order. With no Output
        /// parameters it returns null rather than an empty list.
        /// </summary>
        public override List<string> RunStoredProcMultiOutput(string procName, SqlParameter[] parameters)
        {
            List<string> lstOutputs;
            SqlCommand command;
            try
            {
                if (!isConnectionAllwaysOpen)
                {
                    Conn = new SqlConnection(connectionString);
                    Conn.Open();
                }
                command = new SqlCommand(procName, Conn as SqlConnection);
                command.CommandTimeout = 7200;
                command.CommandType = CommandType.StoredProcedure;
                if (parameters != null)
                {
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        command.Parameters.Add(parameters[i]);
                    }
                }
                command.ExecuteNonQuery();
                lstOutputs = new List<string>();
                for (int i = 0; parameters != null && i < parameters.Length; i++)
                {
                    if (parameters[i].Direction == ParameterDirection.Output)
                        lstOutputs.Add(parameters[i].Value.ToString());
                }
                if (lstOutputs.Count > 0)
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
        /// Runs the text unparameterised. A batch of two SELECT statements fills two tables named
        /// Table and Table1.
        /// </summary>
        public override DataSet RunSQLStatment(string sql)
        {
            DataSet data;
            try
            {
                data = new DataSet();
                if (!isConnectionAllwaysOpen)
                {
                    Conn = new SqlConnection(connectionString);
                    Conn.Open();
                }
                SqlDataAdapter ada = new SqlDataAdapter(sql, Conn as SqlConnection);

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
        /// When the connection is opened per call, closing the returned reader closes it too, so
        /// the caller must end the reader before the next call replaces Conn.
        /// </summary>
        public override DbDataReader RunStoredProcReader(string procName, SqlParameter[] parameters)
        {
            try
            {
                if (!isConnectionAllwaysOpen)
                {
                    Conn = new SqlConnection(connectionString);
                    Conn.Open();
                }
                SqlCommand command = new SqlCommand(procName, Conn as SqlConnection);
                command.CommandTimeout = 7200;
                command.CommandType = CommandType.StoredProcedure;
                if (parameters != null)
                {
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        command.Parameters.Add(parameters[i]);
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
        /// <summary>
        /// Returns the first column of the first row: null when there are no rows and DBNull when
        /// that value is null.
        /// </summary>
        public object RunStoredProcScalar(string procName, SqlParameter[] parameters)
        {


            try
            {

                if (!isConnectionAllwaysOpen)
                {
                    Conn = new SqlConnection(connectionString);
                    Conn.Open();
                }
                SqlCommand command = new SqlCommand(procName, Conn as SqlConnection);
                command.CommandTimeout = 7200;
                command.CommandType = CommandType.StoredProcedure;
                if (parameters != null)
                {
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        command.Parameters.Add(parameters[i]);
                    }
                }
                return command.ExecuteScalar();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // ExecuteScalar has already produced the value, so closing the per-call connection
                // here does not affect the returned object.
                if (!isConnectionAllwaysOpen)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Loads the first result set into a DataTable named SPResult and reports the first Output
        /// value, returning failures inside the result instead of throwing them. If executing or
        /// reading fails, ExceptionEx is set and Result and Output stay null. If an earlier step
        /// fails, such as opening the connection, its message goes into Output and ExceptionEx
        /// stays null.
        /// </summary>
        public override SPResult ExecuteStoredProcedureWithParamsOutputAndDataTable(string procName, SqlParameter[] parameters, string outputParamString)
        {
            SPResult result = new SPResult();

            try
            {


                if (!isConnectionAllwaysOpen)
                {
                    Conn = new SqlConnection(connectionString);
                    Conn.Open();
                }
                SqlCommand command = new SqlCommand(procName, Conn as SqlConnection);
                command.CommandTimeout = 7200;
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Clear();
                if (parameters != null)
                {
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        command.Parameters.Add(parameters[i]);
                    }
                }

                DataTable dtResults = new DataTable("SPResult");
                try
                {
                    // Load consumes the reader before output values are read from the caller's
                    // parameter objects below.
                    dtResults.Load(command.ExecuteReader());
                }
                catch (Exception ex)
                {
                    result.ExceptionEx = ex;
                    return result;
                }
                result.Result = dtResults;
                // Only the first Output parameter is reported. With none, Output stays null while
                // Result holds the table.
                for (int i = 0; parameters != null && i < parameters.Length; i++)
                {
                    if (parameters[i].Direction == ParameterDirection.Output)
                    {
                        result.Output = parameters[i].Value.ToString();
                        return result;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                result.Output = ex.Message;
                return result;
            }
            finally
            {
                if (!isConnectionAllwaysOpen)
                    Conn.Close();
            }
        }
        /// <summary>
        /// A null or non-bool result returns false; a failure of the connection or the procedure is
        /// thrown, like the other methods do.
        /// </summary>
        public bool RunStoredProcBoolOutput(string procName, SqlParameter[] parameters)
        {
            SqlCommand command;
            try
            {
                if (!isConnectionAllwaysOpen)
                {
                    Conn = new SqlConnection(connectionString);
                    Conn.Open();
                }
                command = new SqlCommand(procName, Conn as SqlConnection);
                command.CommandTimeout = 7200;
                command.CommandType = CommandType.StoredProcedure;
                if (parameters != null)
                {
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        command.Parameters.Add(parameters[i]);
                    }
                }
                // The unbox needs a bool inside. A bit column gives true or false, but an int 1
                // raises InvalidCastException and a null result raises NullReferenceException.
                // Both land in the catch that returns false.
                return (bool)command.ExecuteScalar();
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message);
            }
            catch (Exception)
            {

                return false;
            }
            finally
            {
                if (!isConnectionAllwaysOpen)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Closes whichever connection Conn holds now. This is how always-open mode gives up its
        /// shared connection; in per-call mode the last call has usually closed it already.
        /// </summary>
        public override void CloseConnection()
        {

            if (Conn.State == ConnectionState.Open)
                Conn.Close();
        }

    }
}
