/*
 * Points the shared HsufContext at one UftServer, restores the database from uft.sql, runs raw SQL
 * against it, and turns callback-style commands into plain return values for the tests. The static
 * constructor runs on first use of Backend, so any Reset, Execute or Run call installs the
 * handlers and the current operator first. Parallel tests are switched off for the assembly
 * because every test shares this static context and the one database.
 */
using System;
using System.IO;
using HSUF.Framework;
using HSUF.TCP.Core.Sdk;
using HSUF.Wpf.Core.Sdk;
using HSUF.Wpf.Core.Threading;
using MySqlConnector;
using Uft;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OBLELIN.SubcenterDeploy.Tests
{
    /// <summary>
    /// 像宿主一样把 HsufContext 接到替身后台上，并把表恢复成 uft.sql 的状态
    /// </summary>
    public static class Backend
    {
        static Backend()
        {
            var server = new UftServer();
            // The T2 and TCP handlers are built on the same server instance, so both routes see
            // the same data.
            HsufContext.ApiHandler = new ApiHandler(server);
            HsufContext.TcpApiHandler = new TcpApiHandler(server);
            HsufContext.CurrOpeartor = new OperatorInfo { OperatorNo = "1001", OperatorBranch = 8888 };
        }

        public static void Reset()
        {
            // uft.sql is read from the test output folder and sent as one command, so the whole
            // script runs on one connection.
            Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uft.sql")));
        }

        public static void Execute(string sql)
        {
            using (var connection = new MySqlConnection(UftServer.ConnectionString))
            {
                connection.Open();
                new MySqlCommand(sql, connection).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 同步执行命令并取回结果
        /// </summary>
        public static IWorkResult<TResult> Run<TRequest, TResult>(IWorkCommand<TRequest, TResult> command, TRequest request)
        {
            IWorkResult<TResult> result = null;
            // The result is only set if ExecuteSync calls the callback before it returns;
            // otherwise Run returns null.
            command.ExecuteSync(request, r => result = r);
            return result;
        }
    }
}
