/*
 * Sends each function through _Context.CmdManger to the server and checks what comes back, using
 * both the T2 and the TCP route where both exist. The constructor resets the tables from uft.sql
 * before every test, so inserts and deletes in one test never reach another. Settings builds the
 * same paged SQL text as the settings screen and runs function 110271 with it. Add gives every
 * insert the same fixed fields, so each test varies only account, exchange type, system number and
 * rate.
 */
using System.Collections.Generic;
using System.Linq;
using HSUF.Framework;
using HSUF.TCP.Core.Business.Model;
using OBLELIN.SubcenterDeploy.Sdk.Model;
using OBLELIN.SubcenterDeploy.Sdk.Request;
using OBLELIN.SubcenterDeploy.Sdk.Response;
using Xunit;

namespace OBLELIN.SubcenterDeploy.Tests
{
    /// <summary>
    /// 每个功能经 _Context.CmdManger 到替身后台的往返；每个测试从 uft.sql 的表状态开始
    /// </summary>
    public class CommandManagerTests
    {
        public CommandManagerTests()
        {
            Backend.Reset();
        }

        /// <summary>
        /// FundDistributeVM.GetsqlStr 写出的查询语句
        /// </summary>
        private static string Sql(string searchKey)
        {
            // position_str is the account padded to 18 digits followed by the system number padded
            // to 10; account 10002 on system 1 gives "000000000000010002" + "0000000001", which is
            // what the test below expects.
            var sql = "select * from (select a.*, (trim(lpad(a.fund_account, 18, '0')) || lpad(a.system_no, 10, 0)) as position_str "
                + " from uftfundaccountsysno a, sysnode b where ";
            if (!string.IsNullOrEmpty(searchKey))
                sql += " a.fund_account = '" + searchKey.Replace("'", "''") + "' and ";
            // Only rows joined to a node of version 97 are kept; they are sorted, then filtered to
            // those after @position_str and capped at @request_num, which gives keyset paging.
            return sql + " a.system_no = b.sysnode_id  and b.sysnode_version = 97  order by a.fund_account, a.system_no) where position_str > @position_str  and rownum <= @request_num";
        }

        private static List<Info_110271> Settings(string searchKey, string positionStr = "", int requestNum = 50)
        {
            // Asserts there was no error, so callers receive only the result list.
            var result = Backend.Run(_Context.CmdManger.T2_F110271_Command, new Request_110271
            {
                OperatorNo = HsufContext.CurrOpeartor.OperatorNo,
                OperatorBranch = HsufContext.CurrOpeartor.OperatorBranch,
                MenuId = 86000010,
                FuncionId = 320013,
                SqlStr = Sql(searchKey),
                PositionStr = positionStr,
                RequestNum = requestNum
            });
            Assert.False(result.IsError, result.ErrorMessage);
            return result.Result;
        }

        private static Request_110269 Add(string fundAccount, string exchangeType, int systemNo, double transRate)
        {
            return new Request_110269
            {
                MenuId = 86000010,
                FundAccount = fundAccount,
                ExchangeType = exchangeType,
                UftSysnodeID = 1,
                SystemNo = systemNo,
                TransRate = transRate,
                EnExchangeType = exchangeType,
                EnableStatus = '1',
                Remark = "new"
            };
        }

        [Fact]
        public void SystemInfoComesByT2AndByTcp()
        {
            var t2 = Backend.Run(_Context.CmdManger.T2_F10017_Command, new T2_F10017_Request { NToken = 1, MsgType = 2 });
            Assert.False(t2.IsError, t2.ErrorMessage);
            Assert.Equal(7, t2.Result.SystemNo);
            Assert.Equal(20261210u, t2.Result.InitDate);
            Assert.Equal('1', t2.Result.SysStatus);
            Assert.Equal("STOCK", t2.Result.BizType);

            var tcp = Backend.Run(_Context.CmdManger.GetSysinfoCommand, new F10017_Request { header = new TcpMsgHeader { uFuncNo = 509, uMsgType = 2 } });
            Assert.False(tcp.Result.IsError, tcp.Result.ErrorMessage);
            Assert.Equal(7, tcp.Result.InfoList.SystemNo);
            Assert.Equal(8888, tcp.Result.InfoList.MainBranchNo);
            Assert.Equal('1', tcp.Result.InfoList.SysStatus);
            Assert.Equal("STOCK", tcp.Result.InfoList.BizType);
        }

        [Fact]
        public void FundAccountsComeByT2WithTheirCountThenInPagesAfterThePosition()
        {
            // Adds 60 accounts, from seq 1 as "200001" to "200060"; the expected total of 63 means
            // uft.sql already holds three.
            Backend.Execute("insert into fundaccount (FundAccount, ClientName) select concat('2', lpad(seq, 5, '0')), 'x' from seq_1_to_60");
            var command = _Context.CmdManger.T2_F10507_Command;

            // TotalAction 1 asks for the count, returned as a single row.
            var total = Backend.Run(command, new Request_10507 { MsgType = 2, uRequestNumber = 50, TotalAction = 1 });
            Assert.Equal(63, total.Result.Single().RowCount);

            var first = Backend.Run(command, new Request_10507 { MsgType = 2, uRequestNumber = 50 }).Result;
            Assert.Equal(50, first.Count);
            Assert.Equal(new[] { "10001", "10002" }, first.Take(2).Select(a => a.FundAccount));
            Assert.Equal('1', first[1].LoginFailLock);
            Assert.Equal(3, first[1].FailLoginTimes);

            // The second page starts after the position kept in the static RspPosStr from the last
            // response. 10001 to 10003 plus 200001 to 200047 fill the first 50, so 13 rows remain,
            // starting with "200048".
            var second = Backend.Run(command, new Request_10507 { MsgType = 2, uRequestNumber = 50, szPositionSequenceNumber = F10507_Response.RspPosStr }).Result;
            Assert.Equal(13, second.Count);
            Assert.Equal("200048", second[0].FundAccount);
        }

        [Fact]
        public void FundAccountsComeByTcpWithTheirCountThenInPagesAfterThePosition()
        {
            Backend.Execute("insert into fundaccount (FundAccount, ClientName) select concat('2', lpad(seq, 5, '0')), 'x' from seq_1_to_60");
            var header = new TcpMsgHeader { uFuncNo = 10507, uMsgType = 2 };
            var command = _Context.CmdManger.CFundAccountDataCommand;

            var total = Backend.Run(command, new F10507_Request { header = header, BizReq = new BizReqHeader { uRequestNumber = 50 }, TotalAction = 1 });
            Assert.False(total.Result.IsError, total.Result.ErrorMessage);
            Assert.Equal(63, total.Result.InfoList.Single().RowCount);

            var first = Backend.Run(command, new F10507_Request { header = header, BizReq = new BizReqHeader { uRequestNumber = 50 } }).Result.InfoList;
            Assert.Equal(50, first.Count);
            Assert.Equal(new[] { "10001", "10002" }, first.Take(2).Select(a => a.Data.FundAccount));
            Assert.Equal("Li", first[1].Data.ClientName);
            Assert.Equal('1', first[1].LoginFailLock);
            Assert.Equal(1, first[1].Fare.BfareKind);

            // The same position is passed through the business request header on the TCP route.
            var next = new BizReqHeader { uRequestNumber = 50, szPositionSequenceNumber = F10507_Response.RspPosStr };
            var second = Backend.Run(command, new F10507_Request { header = header, BizReq = next }).Result.InfoList;
            Assert.Equal(13, second.Count);
            Assert.Equal("200048", second[0].Data.FundAccount);
        }

        [Fact]
        public void NodesAreListedWithTheirDisplayName()
        {
            var nodes = Backend.Run(_Context.CmdManger.T2_F110273_Command, new Request_110273 { FundAccount = "", ActionIn = 1 });
            Assert.False(nodes.IsError, nodes.ErrorMessage);
            // Each display name is the node id, " - ", then the node name.
            Assert.Equal(new[] { "1 - SH-center", "2 - SZ-center", "3 - old-node" }, nodes.Result.Select(n => n.DisplayName));
        }

        [Fact]
        public void AddedCentresShowInTheSettingsQueryByAccountAndByPage()
        {
            // The 10003 row uses system 3, which is expected to drop out of the query's join on
            // node version 97.
            Assert.False(Backend.Run(_Context.CmdManger.T2_F110269_Command, Add("10002", "1", 1, 0.7)).IsError);
            Assert.False(Backend.Run(_Context.CmdManger.T2_F110269_Command, Add("10002", "2", 2, 0.3)).IsError);
            Assert.False(Backend.Run(_Context.CmdManger.T2_F110269_Command, Add("10003", "1", 3, 0.5)).IsError);

            var all = Settings("");
            // The 10001 rows come from uft.sql; the added 10002 rows sort after them.
            Assert.Equal(new[] { "10001/1", "10001/2", "10002/1", "10002/2" }, all.Select(s => s.FundAccount + "/" + s.ExchangeType));
            Assert.Equal(0.7, all[2].TransRate);
            Assert.Equal('1', all[2].EnableStatus);
            Assert.Equal("new", all[2].Remark);
            Assert.Equal("000000000000010002" + "0000000001", all[2].PositionStr);

            Assert.Equal(new[] { 1, 2 }, Settings("10002").Select(s => s.SystemNo));
            Assert.Empty(Settings("10003"));

            // A page of 3 ends at 10002/1, so paging from its position leaves only 10002/2.
            var page = Settings("", "", 3);
            Assert.Equal(3, page.Count);
            Assert.Equal(new[] { "10002/2" }, Settings("", page.Last().PositionStr, 3).Select(s => s.FundAccount + "/" + s.ExchangeType));
        }

        [Fact]
        public void AddingTheSameCentreTwiceIsAnError()
        {
            // Account 10001, exchange "1" on system 1 already exists in uft.sql, so the server
            // must report a duplicate.
            var again = Backend.Run(_Context.CmdManger.T2_F110269_Command, Add("10001", "1", 1, 0.6));
            Assert.True(again.IsError);
            Assert.Contains("Duplicate", again.ErrorMessage);
        }

        [Fact]
        public void ModifyChangesOneCentreAndDeleteRemovesOne()
        {
            var modified = Backend.Run(_Context.CmdManger.T2_F110272_Command, new Request_110272
            {
                FundAccount = "10001",
                ExchangeType = "1",
                UftSysnodeID = 1,
                SystemNo = 1,
                TransRate = 0.8,
                EnExchangeType = "1",
                EnableStatus = '1',
                Remark = "changed"
            });
            Assert.False(modified.IsError, modified.ErrorMessage);
            var settings = Settings("10001");
            // Only the system 1 row takes the new rate; the system 2 row keeps 0.4.
            Assert.Equal(new[] { 0.8, 0.4 }, settings.Select(s => s.TransRate));
            Assert.Equal("changed", settings[0].Remark);

            // The delete names the account and the system number, and only that row goes.
            var deleted = Backend.Run(_Context.CmdManger.T2_F110270_Command, new Request_110270 { FuncionId = 110270, FundAccount = "10001", SystemNo = 1 });
            Assert.False(deleted.IsError, deleted.ErrorMessage);
            Assert.Equal(new[] { 2 }, Settings("10001").Select(s => s.SystemNo));
        }
    }
}
