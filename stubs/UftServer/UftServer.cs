// 替身：柜台的 T2/TCP 后台（真身是基于 Oracle 的柜台服务，此处无法获得）。
// 表在 MariaDB 中（见 uft.sql、start-mariadb.sh），连接串取自环境变量 UFT_DB，缺省为本机。
// 应答的行都来自表；未知功能号或执行失败的语句回出错应答。
using System;
using System.Collections.Generic;
using System.Linq;
using HSUCF.Communication;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using MySqlConnector;
using OBLELIN.SubcenterDeploy.Sdk.Model;
using OBLELIN.SubcenterDeploy.Sdk.Request;

namespace Uft
{
    public class UftServer : IT2Connection, ITcpConnection
    {
        /// <summary>
        /// 数据库连接串
        /// </summary>
        public static string ConnectionString
        {
            get { return Environment.GetEnvironmentVariable("UFT_DB") ?? "Server=localhost;User ID=uft;Password=uft;Database=uft;AllowUserVariables=true"; }
        }

        #region T2

        public T2UnPacker SendReceive(int functionNo, T2Packer packer, int timeout)
        {
            var fields = packer.Fields;
            try
            {
                switch (functionNo)
                {
                    case 20001:
                        return Query("select * from sysinfo", fields);
                    case 10507:
                        if (Convert.ToInt32(fields["TotalAction"]) == 1)
                            return Query("select count(*) as RowCount from fundaccount", fields);
                        return Query("select * from fundaccount where iPositionSn > @iPositionSn order by iPositionSn limit @uRequestNumber", fields);
                    case 110269:
                        return Query("insert into uftfundaccountsysno (fund_account, exchange_type, uft_sysnode_id, system_no, trans_rate, en_exchange_type, enable_status, remark) "
                            + "values (@fund_account, @exchange_type, @uft_sysnode_id, @system_no, @trans_rate, @en_exchange_type, @enable_status, @remark)", fields);
                    case 110270:
                        return Query("delete from uftfundaccountsysno where fund_account = @fund_account and system_no = @system_no", fields);
                    case 110272:
                        return Query("update uftfundaccountsysno set uft_sysnode_id = @uft_sysnode_id, system_no = @system_no, trans_rate = @trans_rate, "
                            + "en_exchange_type = @en_exchange_type, enable_status = @enable_status, remark = @remark "
                            + "where fund_account = @fund_account and exchange_type = @exchange_type", fields);
                    case 110273:
                        return Query("select sysnode_id, sysnode_name, node_type, sysnode_version from sysnode order by sysnode_id", fields);
                    case 320013:
                        return Query(Convert.ToString(fields["sql_str"]), fields, "ORACLE");
                    default:
                        return new T2UnPacker(-1, "功能号 " + functionNo + " 不存在");
                }
            }
            catch (MySqlException ex)
            {
                return new T2UnPacker(-1, ex.Message);
            }
        }

        /// <summary>
        /// 执行语句，请求的每个字段作为同名参数（@字段名）
        /// </summary>
        private static T2UnPacker Query(string sql, Dictionary<string, object> fields, string sqlMode = null)
        {
            using (var connection = new MySqlConnection(ConnectionString))
            {
                connection.Open();
                if (sqlMode != null)
                    new MySqlCommand("set sql_mode = '" + sqlMode + "'", connection).ExecuteNonQuery();
                var command = new MySqlCommand(sql, connection);
                foreach (var field in fields)
                    command.Parameters.AddWithValue("@" + field.Key, field.Value);
                var rows = new List<Dictionary<string, object>>();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                        rows.Add(Enumerable.Range(0, reader.FieldCount).ToDictionary(reader.GetName, reader.GetValue));
                }
                return new T2UnPacker(rows);
            }
        }

        #endregion

        #region TCP

        public byte[] SendReceive(byte[] request, int timeout)
        {
            var header = StructUtil.BytesToStruct<TcpMsgHeader>(request);
            switch (header.uFuncNo)
            {
                case 509:
                    var rows = SendReceive(20001, new T2Packer(), timeout);
                    if (rows.ErrorNo != 0)
                        return Error(header, rows.ErrorInfo);
                    var info = Fill<TcpGetSysinfo>(rows);
                    info.Header = header;
                    return StructUtil.StructToBytes(info);
                case 10507:
                    return FundAccounts(header, StructUtil.BytesToStruct<F10507_Request>(request), timeout);
                default:
                    return Error(header, "功能号 " + header.uFuncNo + " 不存在");
            }
        }

        /// <summary>
        /// 10507：同 T2 10507，每条记录为 CFundAccountData，BizRspHeader 带最后一条的定位串
        /// </summary>
        private byte[] FundAccounts(TcpMsgHeader header, F10507_Request request, int timeout)
        {
            var packer = new T2Packer();
            packer.AddField("iPositionSn", T2FieldTypes.GENERAL_INTEGER, request.BizReq.szPositionSequenceNumber);
            packer.AddField("uRequestNumber", T2FieldTypes.GENERAL_INTEGER, request.BizReq.uRequestNumber);
            packer.AddField("TotalAction", T2FieldTypes.GENERAL_INTEGER, request.TotalAction);
            var rows = SendReceive(10507, packer, timeout);
            if (rows.ErrorNo != 0)
                return Error(header, rows.ErrorInfo);
            var bizHeader = new BizRspHeader { uResponseStructCount = (ushort)rows.RowCount, szPositionSequenceNumber = request.BizReq.szPositionSequenceNumber };
            var accounts = new List<byte[]>();
            for (int i = 0; i < rows.RowCount; i++, rows.Next())
            {
                var account = Fill<CFundAccountData>(rows);
                account.Data = Fill<FundAccountData>(rows);
                account.Fare = Fill<CTotalFareKindField>(rows);
                accounts.Add(StructUtil.StructToBytes(account));
                if (request.TotalAction != 1)
                    bizHeader.szPositionSequenceNumber = rows.GetInt64("iPositionSn");
            }
            return new[] { StructUtil.StructToBytes(header), StructUtil.StructToBytes(bizHeader) }.Concat(accounts).SelectMany(b => b).ToArray();
        }

        /// <summary>
        /// 按字段名从当前行取值填入结构体
        /// </summary>
        private static T Fill<T>(IT2ResultSet row) where T : struct
        {
            object value = default(T);
            foreach (var field in typeof(T).GetFields())
            {
                if (field.FieldType == typeof(string))
                    field.SetValue(value, row.GetStr(field.Name));
                else if (field.FieldType == typeof(char))
                    field.SetValue(value, row.GetChar(field.Name));
                else if (field.FieldType.IsPrimitive)
                    field.SetValue(value, Convert.ChangeType(row.GetInt64(field.Name), field.FieldType));
            }
            return (T)value;
        }

        private static byte[] Error(TcpMsgHeader header, string message)
        {
            header.uErrorFlag = 1;
            return StructUtil.StructToBytes(new TcpError { Header = header, ErrorNo = -1, ErrorMessage = message });
        }

        #endregion
    }
}
