/*
 * Exercises the SQL class against a local Python process that answers over TDS, and the Oracle
 * class without any connection. xUnit builds one SqlServerStandIn for all of SqlTests and disposes
 * it after the last test. Its Server value feeds every SQL instance the tests create. Each test
 * calls one public method and checks what the process echoes back, such as procedure names,
 * parameter values and sums, or whether the connection was closed. OracleTests builds an Oracle
 * through reflection and expects each method to fail when it reaches the missing connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using VelnoTix;
using Xunit;

namespace Miberex.Tests
{
    /// <summary>Runs stubs/SqlServer/tds_server.py on a free 127.0.0.1 port for the SQL tests.</summary>
    public class SqlServerStandIn : IDisposable
    {
        /// <summary>
        /// Kept so Dispose can kill the same process the constructor started.
        /// </summary>
        readonly Process process;
        /// <summary>
        /// Host and port joined by a comma, the form SqlClient accepts in a server name.
        /// </summary>
        public readonly string Server;

        public SqlServerStandIn()
        {
            // Climbs four folders up from the test output folder to reach the script.
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/SqlServer/tds_server.py"));
            // Standard output is redirected so the constructor can read the port the script
            // prints.
            process = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until the script writes its first line, and that line is taken as
            // the port.
            Server = "127.0.0.1," + process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            // WaitForExit makes sure the process is gone before disposal returns.
            process.Kill();
            process.WaitForExit();
        }
    }

    public class SqlTests : IClassFixture<SqlServerStandIn>
    {
        readonly string server;
        readonly SQL sql;

        public SqlTests(SqlServerStandIn standIn)
        {
            server = standIn.Server;
            // Built without the kept-open flag, so each method opens and closes its own
            // connection, as
            // Per_call_connection_is_closed_after_the_reader_the_scalar_and_the_output_table
            // checks.
            sql = new SQL(server, "sa", "secret", "Miberex", ConnectionType.SQLAuthentication);
        }

        /// <summary>
        /// Size 100 lets an NVarChar output be sent; without a size the call fails, as the
        /// ExceptionEx case shows.
        /// </summary>
        static SqlParameter Out(string name, SqlDbType type)
        {
            return new SqlParameter(name, type, 100) { Direction = ParameterDirection.Output };
        }

        static SqlParameter[] Next()
        {
            // A fresh array on each call, because the methods write output values into these
            // objects. For usp_Next the process returns "usp_Next(@a=2,@b=3)" in @msg and 2+3=5 in
            // @sum.
            return new[] { new SqlParameter("@a", 2), new SqlParameter("@b", 3), Out("@msg", SqlDbType.NVarChar), Out("@sum", SqlDbType.Int) };
        }

        [Fact]
        public void Constructor_fails_when_the_server_hangs_up()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Accepts one connection and closes it at once, so the login gets no reply.
            listener.BeginAcceptSocket(r => listener.EndAcceptSocket(r).Close(), null);
            // Assert.Throws matches the exact type, so SQL must wrap the failure in a plain
            // Exception.
            var ex = Assert.Throws<Exception>(() => new SQL("127.0.0.1," + ((IPEndPoint)listener.LocalEndpoint).Port, "sa", "secret", "Miberex", ConnectionType.SQLAuthentication));
            listener.Stop();
            Assert.Equal("Connection Details Incorrect", ex.Message);
        }

        [Fact]
        public void RunSQLStatment_returns_every_result_set()
        {
            // The second statement yields its own table with a Statement column, so two tables
            // prove that every result set is kept. 'it''s' is the SQL-escaped quote.
            DataSet ds = sql.RunSQLStatment("SELECT 7 AS Id, N'it''s' AS Name; DELETE FROM Cheques");
            Assert.Equal(new object[] { 7, "it's" }, ds.Tables[0].Rows[0].ItemArray);
            Assert.Equal("DELETE FROM Cheques", ds.Tables[1].Rows[0]["Statement"]);
        }

        [Fact]
        public void RunStoredProc_fills_the_callers_output_parameters()
        {
            SqlParameter[] p = Next();
            sql.RunStoredProc("usp_Next", p);
            // p[2] is @msg and p[3] is @sum, both filled in the caller's own objects.
            Assert.Equal("usp_Next(@a=2,@b=3)", p[2].Value);
            Assert.Equal(5, p[3].Value);
        }

        [Fact]
        public void RunStoredProcReader_reads_the_procedures_rows()
        {
            using (var reader = sql.RunStoredProcReader("usp_List", new[] { new SqlParameter("@id", 5) }))
            {
                Assert.True(reader.Read());
                Assert.Equal(5, reader["id"]);
                Assert.Equal("usp_List", reader["Procedure"]);
            }
        }

        [Fact]
        public void RunStoredProcDataSet_returns_the_procedures_rows()
        {
            // The row holds the inputs in order, followed by the procedure name.
            DataSet ds = sql.RunStoredProcDataSet("usp_List", new[] { new SqlParameter("@id", 5), new SqlParameter("@name", "Ann") });
            Assert.Equal(new object[] { 5, "Ann", "usp_List" }, ds.Tables[0].Rows[0].ItemArray);
        }

        [Fact]
        public void RunStoredProcScalar_returns_the_first_value()
        {
            Assert.Equal("A-1", sql.RunStoredProcScalar("usp_Get", new[] { new SqlParameter("@code", "A-1") }));
        }

        [Theory]
        [InlineData(true, true)]
        [InlineData(1, false)]
        public void RunStoredProcBoolOutput_returns_the_bit_and_false_for_anything_else(object first, bool expected)
        {
            // A bool true comes back as true, but the int 1 gives false, so only a boolean value
            // counts.
            Assert.Equal(expected, sql.RunStoredProcBoolOutput("usp_IsValid", new[] { new SqlParameter("@first", first) }));
        }

        [Fact]
        public void RunStoredProcOutput_returns_the_first_output_value()
        {
            // Only @msg, the first output parameter, is returned.
            Assert.Equal("usp_Next(@a=2,@b=3)", sql.RunStoredProcOutput("usp_Next", Next()));
        }

        [Fact]
        public void RunStoredProcMultiOutput_returns_every_output_value_or_null()
        {
            // Every output value comes back as a string, so 5 becomes "5". With no output
            // parameters the result is null, not an empty array.
            Assert.Equal(new[] { "usp_Next(@a=2,@b=3)", "5" }, sql.RunStoredProcMultiOutput("usp_Next", Next()));
            Assert.Null(sql.RunStoredProcMultiOutput("usp_Next", new[] { new SqlParameter("@a", 2) }));
        }

        [Fact]
        public void ExecuteStoredProcedureWithParamsOutputAndDataTable_returns_output_and_table_or_the_error()
        {
            // The last argument names the output parameter that fills Output.
            SPResult result = sql.ExecuteStoredProcedureWithParamsOutputAndDataTable("usp_Find", new[] { new SqlParameter("@id", 5), Out("@msg", SqlDbType.NVarChar) }, "@msg");
            Assert.Null(result.ExceptionEx);
            Assert.Equal("usp_Find(@id=5)", result.Output);
            Assert.Equal(5, result.Result.Rows[0]["id"]);

            // An output string without a size cannot be sent: the failure goes to ExceptionEx.
            result = sql.ExecuteStoredProcedureWithParamsOutputAndDataTable("usp_Find", new[] { new SqlParameter("@msg", SqlDbType.NVarChar) { Direction = ParameterDirection.Output } }, "@msg");
            // The failure is captured rather than thrown, and Result stays null.
            Assert.NotNull(result.ExceptionEx);
            Assert.Null(result.Result);
        }

        [Fact]
        public void Per_call_connection_is_closed_after_the_reader_the_scalar_and_the_output_table()
        {
            // Closing the reader is what releases the connection the call opened.
            sql.RunStoredProcReader("usp_List", new[] { new SqlParameter("@id", 5) }).Close();
            Assert.Equal(ConnectionState.Closed, sql.Conn.State);
            // A failing reader call must close its connection before the exception leaves.
            Assert.Throws<Exception>(() => sql.RunStoredProcReader("usp_List", new[] { new SqlParameter("@msg", SqlDbType.NVarChar) { Direction = ParameterDirection.Output } }));
            Assert.Equal(ConnectionState.Closed, sql.Conn.State);
            sql.RunStoredProcScalar("usp_Get", new[] { new SqlParameter("@code", "A-1") });
            Assert.Equal(ConnectionState.Closed, sql.Conn.State);
            sql.ExecuteStoredProcedureWithParamsOutputAndDataTable("usp_Find", new[] { new SqlParameter("@id", 5), Out("@msg", SqlDbType.NVarChar) }, "@msg");
            Assert.Equal(ConnectionState.Closed, sql.Conn.State);
        }

        [Fact]
        public void Kept_open_connection_serves_every_call_until_CloseConnection()
        {
            // The trailing true keeps one connection open across calls.
            var kept = new SQL(server, "sa", "secret", "Miberex", ConnectionType.SQLAuthentication, true);
            IDbConnection conn = kept.Conn;
            Assert.Equal("usp_Next(@a=2,@b=3)", kept.RunStoredProcOutput("usp_Next", Next()));
            // The same object after a call means no new connection was made.
            Assert.Same(conn, kept.Conn);
            Assert.Equal(ConnectionState.Open, conn.State);
            kept.CloseConnection();
            Assert.Equal(ConnectionState.Closed, conn.State);
        }
    }

    public class OracleTests
    {
        // Without Oracle's native client no OracleConnection opens (and one that tried makes Mono fail at
        // exit), so the instance is made without its constructor and marked as kept open with no
        // connection: each method builds its command and parameters, then stops at the missing connection.
        [Theory]
        [InlineData("RunStoredProc")]
        [InlineData("RunStoredProcOutput")]
        [InlineData("RunStoredProcMultiOutput")]
        [InlineData("RunStoredProcReader")]
        public void Stored_procedure_methods_send_OracleParameters(string method)
        {
            // Skips the constructor, so no connection is created and every field keeps its
            // default.
            var oracle = (Oracle)FormatterServices.GetUninitializedObject(typeof(Oracle));
            typeof(Oracle).GetField("isConnectionAllwaysOpen", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(oracle, true);
            // Invoke wraps the thrown exception in TargetInvocationException, so the message is
            // read from InnerException.
            var ex = Assert.Throws<TargetInvocationException>(() => typeof(Oracle).GetMethod(method).Invoke(oracle, new object[] { "PKG.PROC", new[] { new SqlParameter("id", 5) } }));
            Assert.StartsWith("An open Connection object is required", ex.InnerException.Message);
        }
    }
}
