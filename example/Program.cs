// 宿主的部分：做 HSUF 外壳登录时做的事（登录本身不重建，令牌取固定值），然后在窗口中显示插件。
// 用法：OBLELIN.SubcenterDeploy.Example.exe [web|tcp]，缺省 web（T2 通道）。
using System;
using System.IO;
using System.Windows;
using HSUF.Framework;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.Wpf.Core.Sdk;
using OBLELIN.Domain;
using OBLELIN.Domain.Services;
using OBLELIN.SubcenterDeploy.Views;
using Uft;

namespace OBLELIN.SubcenterDeploy.Example
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // Only a first argument equal to "tcp", ignoring case, selects Tcp; "TCP" gives Tcp,
            // while no argument, "web" or any other word gives Web.
            AppConfig.RequestMode = args.Length > 0 && args[0].Equals("tcp", StringComparison.OrdinalIgnoreCase) ? RequestMode.Tcp : RequestMode.Web;

            var server = new UftServer();
            // Both handlers are built on the same UftServer instance, so web and TCP calls share
            // one server object.
            HsufContext.ApiHandler = new ApiHandler(server);
            HsufContext.TcpApiHandler = new TcpApiHandler(server);
            HsufContext.CurrOpeartor = new OperatorInfo { OperatorNo = "1001", OperatorBranch = 8888 };
            // The main token 1 and slave token 2 are set as matching pairs in the TCP header, the
            // slave server and the plugin context.
            TcpToken.Head = new TcpMsgHeader { uToken = 1 };
            SvaleInfoServer.SlaveToken = 2;
            OBLELINContext.UToken = 1;
            OBLELINContext.SALVEUToken = 2;
            AssemblyEntry.systemNo = "7";

            // 插件的 ini 在外壳目录下的 Config 中
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            // This path is relative to the base directory just made current, so Config sits beside
            // the executable; an existing folder is left as is.
            Directory.CreateDirectory("Config");

            // Run blocks until the window closes; the context above is already set when
            // FundDistributeView is constructed.
            new Application().Run(new Window { Title = "资金调拨", Width = 1000, Height = 600, Content = new FundDistributeView() });
        }
    }
}
