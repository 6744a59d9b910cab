/*
 * Checks how the TCP response parsers read raw byte frames without any server. Frames are built by
 * converting structs to bytes with StructUtil.StructToBytes and joining them in the order the
 * parser reads them. One test feeds an account list and the other an error frame that both parsers
 * must recognise.
 */
using System;
using System.Linq;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Utility;
using OBLELIN.SubcenterDeploy.Sdk.Model;
using OBLELIN.SubcenterDeploy.Sdk.Response;
using Xunit;

namespace OBLELIN.SubcenterDeploy.Tests
{
    public class TcpResponseTests
    {
        private static CFundAccountData Account(string fundAccount)
        {
            // Gives each account a fare kind of 3 and status '1', so the parsed fields can be told
            // apart from zero defaults.
            return new CFundAccountData { Data = new FundAccountData { FundAccount = fundAccount, BranchNo = 8 }, Fare = new CTotalFareKindField { BfareKind = 3 }, Status = '1' };
        }

        [Fact]
        public void F10507ParserReadsEveryAccountAfterTheHeaders()
        {
            var header = new BizRspHeader { uResponseStructCount = 2, szPositionSequenceNumber = 42 };
            // The frame is the message header, then the business response header announcing two
            // entries and position 42, then the two account structs back to back.
            byte[] ar = new object[] { new TcpMsgHeader { uFuncNo = 10507 }, header, Account("10001"), Account("10002") }
                .SelectMany(StructUtil.StructToBytes).ToArray();

            var response = new F10507_Response();
            response.Parser(ar);

            Assert.False(response.IsError);
            Assert.Equal(new[] { "10001", "10002" }, response.InfoList.Select(a => a.Data.FundAccount));
            Assert.Equal(3, response.InfoList[1].Fare.BfareKind);
            Assert.Equal('1', response.InfoList[1].Status);
            // The position from the business header is kept in a static field, which later paged
            // requests read.
            Assert.Equal(42, F10507_Response.RspPosStr);
            // Calling ReadData with 2 on a buffer that holds only one account must throw instead
            // of reading past the end.
            Assert.Throws<ArgumentOutOfRangeException>(() => response.ReadData(StructUtil.StructToBytes(Account("10001")), 2));
        }

        [Fact]
        public void ParsersReportAnErrorAnswerAndReadNoData()
        {
            // uErrorFlag 1 marks the frame as an error answer that carries an error number and
            // message instead of data.
            byte[] ar = StructUtil.StructToBytes(new TcpError { Header = new TcpMsgHeader { uFuncNo = 10507, uErrorFlag = 1 }, ErrorNo = 1062, ErrorMessage = "busy" });

            var accounts = new F10507_Response();
            accounts.Parser(ar);
            Assert.True(accounts.IsError);
            Assert.Equal(1062, accounts.ErrorNo);
            Assert.Equal("busy", accounts.ErrorMessage);
            Assert.Empty(accounts.InfoList);

            var sysinfo = new F10017_Response();
            sysinfo.Parser(ar);
            Assert.True(sysinfo.IsError);
            // For function 10017, the F10017Response property returns the response object itself.
            Assert.Same(sysinfo, sysinfo.F10017Response);
        }
    }
}
