/*
 * Manages how fund accounts are spread across sub-center nodes. It lists account-to-node rows
 * fetched by request 110271 and lets the user search, page, add, edit, delete and export them. Two
 * cursors page through the same position-keyed SQL text. One fills the visible grid one page per
 * click, and the other pulls every page into a background list that edit, delete and the
 * per-exchange account lists depend on. On plugin load it first fetches system information and the
 * whole fund account list over the TCP or T2 channel, paging until a short page comes back.
 * CoreStatus (主机 or 备机) picks the token and message type and blocks deletes on the 备机 setting.
 */
using HSUCF.WPF.Controls;
using HSUCF.WPF.Core;
using HSUF.Framework;
using HSUF.Framework.Core.Plugin;
using HSUF.Framework.Helpers;
using HSUF.Framework.Models;
using HSUF.TCP.Core.Business.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using OBLELIN.Domain;
using OBLELIN.Domain.Services;
using OBLELIN.SubcenterDeploy.Sdk.Model;
using OBLELIN.SubcenterDeploy.Sdk.Request;
using OBLELIN.SubcenterDeploy.Sdk.Response;
using OBLELIN.SubcenterDeploy.Views;

namespace OBLELIN.SubcenterDeploy.ViewModels
{
    /// <summary>
    /// Holds the grid data, the paging cursors and the cached account lists; the settings window is
    /// created with this instance passed in, after UpdateSubCenters and the static ObjCoreStatus
    /// have been prepared.
    /// </summary>
    public class FundDistributeVM : UfcViewModel
    {
        /// <summary>
        ///  存放请求条件语句
        /// </summary>
        private string _Sql = string.Empty;
        /// <summary>
        /// 上次已加载的记录位置
        /// </summary>
        private string _PositionStr_T2 = string.Empty;
        /// <summary>
        /// Cursor for the visible grid only; it is kept apart from _PositionStr_T2, which tracks
        /// the background full load, so paging one never moves the other.
        /// </summary>
        private string _PositionStr = string.Empty;
        /// <summary>
        /// 请求条数
        /// </summary>
        private ushort _RequestNum = 50;

        /// <summary>
        /// 响应位置
        /// </summary>
        private long _RspPosStr;
        /// <summary>
        /// Row count taken from the first item of a count request (ActionIn 1).
        /// </summary>
        private long _TotalCount;
        /// <summary>
        /// Size of the latest fund account page; when it equals _RequestNum another page may
        /// follow, so the loader asks again.
        /// </summary>
        private long _InfoListCount;

        /// <summary>
        /// Static copy of CoreStatus taken just before the settings window opens, shared by every
        /// instance of this class rather than held per view model.
        /// </summary>
        public static NameValue ObjCoreStatus;

        public FundDistributeVM()
        {
            // All collections are created before CoreStatus_Initialization runs, so every list is
            // non-null from construction on.
            F110271_InfoShow = new ObservableCollection<F110271_Info>();
            F110271_InfoAll = new ObservableCollection<F110271_Info>();
            F10507_InfoAll = new List<F10507_Info>();
            SHSubcenterDeployFundAccounts = new List<string>();
            SZSubcenterDeployFundAccounts = new List<string>();
            UpdateSubCenters = new ObservableCollection<F110271_Info>();
            // CoreStatus must be set here because GetFundAcct, T2GetFundAcct and
            // DeleteServerAction read CoreStatus.Value, which would throw a NullReferenceException
            // if CoreStatus were null.
            CoreStatus_Initialization();
        }

        #region 属性配置

        /// <summary>
        /// 核心状态数据集合
        /// </summary>
        public ObservableCollection<NameValue> CoreStatus_InfoShow
        {
            get { return GetValue(() => CoreStatus_InfoShow); }
            set { SetValue(() => CoreStatus_InfoShow, value); }
        }

        /// <summary>
        /// 状态(备机/主机)
        /// </summary>
        public NameValue CoreStatus
        {
            // Value is "2" for 主机 or "34" for 备机 (see CoreStatus_Initialization); "34" selects the
            // standby token and makes DeleteServerAction refuse to send.
            get { return GetValue(() => CoreStatus); }
            set { SetValue(() => CoreStatus, value); }
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public ObservableCollection<F110271_Info> F110271_InfoShow
        {
            // Grid rows, appended one page per request by T2F110271ShowRsp_Func and cleared by
            // search and reload.
            get { return GetValue(() => F110271_InfoShow); }
            set { SetValue(() => F110271_InfoShow, value); }
        }

        /// <summary>
        /// 后台数据
        /// </summary>
        public ObservableCollection<F110271_Info> F110271_InfoAll
        {
            // Every page of the current query, loaded automatically by T2F110271AllRsp_Func; edit
            // and delete look up a fund account's rows here, so only rows already loaded into this
            // list take part.
            get { return GetValue(() => F110271_InfoAll); }
            set { SetValue(() => F110271_InfoAll, value); }
        }

        /// <summary>
        /// 选中的列
        /// </summary>
        public F110271_Info SelectedItem
        {
            get { return GetValue(() => SelectedItem); }
            set {
                SetValue(() => SelectedItem, value);
            }
        }

        /// <summary>
        ///  查询框内容
        /// </summary>
        public string SearchKey
        {
            get { return GetValue(() => SearchKey); }
            set { SetValue(() => SearchKey, value); }
        }

        /// <summary>
        /// 文件导出地址
        /// </summary>
        public string FilePathText
        {
            get { return GetValue(() => FilePathText); }
            set { SetValue(() => FilePathText ,value); }
        }

        /// <summary>
        /// 资产账号后台数据集合
        /// </summary>
        public List<F10507_Info> F10507_InfoAll
        {
            // Cache filled by GetFundAcct or T2GetFundAcct; IsEffective answers from it, so it
            // only knows accounts loaded so far.
            get { return GetValue(() => F10507_InfoAll); }
            set { SetValue(() => F10507_InfoAll, value); }
        }

        /// <summary>
        /// 沪市资产账户
        /// </summary>
        public List<string> SHSubcenterDeployFundAccounts
        {
            // Distinct fund accounts that have at least one background row with exchange type "1";
            // read by IsExist.
            get { return GetValue(() => SHSubcenterDeployFundAccounts); }
            set { SetValue(() => SHSubcenterDeployFundAccounts, value); }
        }

        /// <summary>
        /// 深市资产账户
        /// </summary>
        public List<string> SZSubcenterDeployFundAccounts
        {
            // Distinct fund accounts that have at least one background row with exchange type "2";
            // read by IsExist.
            get { return GetValue(() => SZSubcenterDeployFundAccounts); }
            set { SetValue(() => SZSubcenterDeployFundAccounts, value); }
        }

        /// <summary>
        /// 更新节点信息数据源
        /// </summary>
        public ObservableCollection<F110271_Info> UpdateSubCenters
        {
            // Rows passed to the settings window: left empty for add, filled with every background
            // row of the selected account for edit.
            get { return GetValue(() => UpdateSubCenters); }
            set { SetValue(() => UpdateSubCenters, value); }
        }

        /// <summary>
        /// 文件夹选择器
        /// </summary>
        public FolderBrowserDialog FilePath
        {
            // Created in GetSysInfoService, so it stays null until the plugin has loaded, and
            // ChooseButtonClickAction needs that to have run.
            get { return GetValue(() => FilePath); }
            set { SetValue(() => FilePath, value); }
        }
        #endregion
        /// <summary>
        /// 插件加载时事件
        /// </summary>
        public ICommand PluginLoadedCommand
        {
            get
            {
                // Each read of a command property builds a new RelayCommand bound to a method of
                // this instance; the command keeps no state of its own.
                return new RelayCommand(this.PluginLoadedAction);
            }
        }
        
        /// <summary>
        /// 新增按钮事件
        /// </summary>
        public ICommand BtnAddClickCommand
        {
            get
            {
                return new RelayCommand(this.AddClickAction);
            }
        }
        /// <summary>
        /// 搜索按钮事件
        /// </summary>
        public ICommand SearchButtonClick
        {
            get { return new RelayCommand(this.SearchButtonClickAction); }
        }
        /// <summary>
        /// 加载更多按钮事件
        /// </summary>
        public ICommand MoreCommand
        {
            get { return new RelayCommand(this.GetMoreAcctData); }
        }
        /// <summary>
        /// 删除按钮事件
        /// </summary>
        public ICommand DeleteCommand
        {
            get { return new RelayCommand(this.DeleteAction); }
        }
        /// <summary>
        /// 导出按钮事件
        /// </summary>
        public ICommand ExportCommand
        {
            // Typed command: the parameter passed from the binding is the single row that gets
            // exported.
            get { return new RelayCommand<F110271_Info>(this.ExportAction); }
        }
        /// <summary>
        /// 修改按钮事件
        /// </summary>
        public ICommand UpdateCommand
        {
            get
            {
                return new RelayCommand(this.UpdateButtonClickAction);
            }
        }
        /// <summary>
        /// 核心状态变更事件
        /// </summary>
        public ICommand CoreChangedCommand
        {
            get
            {
                return new RelayCommand(this.CoreChangedAction);
            }
        }
        /// <summary>
        /// 选择文件夹命令
        /// </summary>
        public ICommand ChooseButtonCommand
        {
            get { return new RelayCommand(this.ChooseButtonClickAction); }
        }
        #region 插件加载、初始化
        /// <summary>
        /// 插件加载时事件
        /// </summary>
        public void PluginLoadedAction()
        {
            // System information and the fund account cache are loaded before the grid, because
            // the grid reload needs no account data but the settings work relies on the cache.
            GetSysInfoService();
            InitSubcenterDeploy();
        }
        /// <summary>
        /// 获取系统信息
        /// </summary>
        private void GetSysInfoService()
        {
            // When RequestMode is neither Tcp nor Web, no system information or accounts are
            // fetched, but the folder dialog and the saved path are still set up below.
            if (AppConfig.RequestMode == RequestMode.Tcp)
            {
                GetSysinfo();
            }
            else if (AppConfig.RequestMode == RequestMode.Web)
            {
                T2GetSysinfo();
            }
            // Clearing the cache and resetting the response position to zero makes a reload start
            // from the first record instead of appending duplicates.
            F10507_InfoAll.Clear();
            _RspPosStr = 0;
            if (AppConfig.RequestMode == RequestMode.Tcp)
            {
                try
                {
                    // ActionIn 1 first asks for the total count and then chains into the paged
                    // data requests; only this TCP branch catches exceptions here.
                    GetFundAcct(1);
                }
                catch (Exception ex)
                {
                    UcfContext.LogError(ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine, null);
                    HsMessageBox.Show("发送异常，请确认后台功能是否正常！");
                }
            }
            else if (AppConfig.RequestMode == RequestMode.Web)
            {
                T2GetFundAcct(1);
            }
            // The dialog exists from here on, and the saved export folder is read back from the
            // ini file right after.
            FilePath = new FolderBrowserDialog();
            InitialFilePathText();
        }
        /// <summary>
        /// 功能页初始化事件
        /// </summary>
        public void InitSubcenterDeploy()
        {
            // Both cursors are reset and all lists cleared so a reload starts from the first page;
            // the search key is ignored here, since GetsqlStr("") builds an unfiltered query.
            _PositionStr_T2 = string.Empty;
            _PositionStr = string.Empty;
            F110271_InfoAll.Clear();
            F110271_InfoShow.Clear();
            SHSubcenterDeployFundAccounts.Clear();
            SZSubcenterDeployFundAccounts.Clear();
            GetsqlStr("");
            // Both requests read _Sql at the moment they are sent, so the background load and the
            // first grid page share the same query text but use different cursors.
            GetSubSysNodeService();
            GetSubSysNodeToShow();
        }
        #endregion

        /// <summary>
        /// 生成查询语句
        /// </summary>
        /// <param name="SearchKey">查询条件</param>
        private void GetsqlStr(string SearchKey)
        {
            _Sql = string.Empty;
            // position_str joins an 18-digit zero-padded fund account and a 10-digit zero-padded
            // system number, for example account "123" and node 5 give "000000000000000123"
            // followed by "0000000005", so ordering by that string follows account, then node.
            _Sql = "select * from (select a.*, (trim(lpad(a.fund_account, 18, '0')) || lpad(a.system_no, 10, 0)) as position_str "
            + " from uftfundaccountsysno a, sysnode b "
            + "where ";
            // A null or empty key adds no account filter; single quotes in the key are doubled
            // before it goes into the SQL text.
            if (SearchKey != null && !SearchKey.Equals(""))
                _Sql += " a.fund_account = '" + SearchKey.Replace("'", "''") + "' and ";
            // Rows are joined to sysnode on the node id and limited to one sysnode_version;
            // @position_str and @request_num stay in the text as placeholders, and the request
            // carries PositionStr and RequestNum alongside it, giving pages of rows after the last
            // seen position.
            _Sql += " a.system_no = b.sysnode_id "
                + " and b.sysnode_version = 97 "
                + " order by a.fund_account, a.system_no) where position_str > @position_str "
                + " and rownum <= @request_num";
        }
        #region 按钮事件
        /// <summary>
        /// 搜索按钮命令
        /// </summary>
        private void SearchButtonClickAction()
        {
            try
            {
                // Clearing the grid and resetting its cursor makes a search start from the first
                // matching row; any exception is logged with its stack trace and reported in a
                // message box.
                F110271_InfoShow.Clear();
                _PositionStr = string.Empty;
                GetsqlStr(SearchKey);
                GetSubSysNodeToShow();
            }
            catch (Exception ex)
            {
                UcfContext.LogError(ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine, null);
                HsMessageBox.Show("发送异常，请确认后台功能是否正常！");
            }
        }
        /// <summary>
        /// 更多按钮命令
        /// </summary>
        public void GetMoreAcctData()
        {
            // The grid cursor is kept, so this fetches the next page after the last row shown; the
            // SQL is rebuilt from the current SearchKey, which may differ from the key used for
            // earlier pages.
            GetsqlStr(SearchKey);
            GetSubSysNodeToShow();
        }
        /// <summary>
        /// 新增按钮点击事件
        /// </summary>
        private void AddClickAction()
        {
            // An empty UpdateSubCenters marks the window as adding a new account rather than
            // editing one.
            UpdateSubCenters.Clear();
            // The current core status is copied into the static field before the window is
            // created.
            ObjCoreStatus = CoreStatus;
            CreateWindow<FundDistributeSettingWnd>(this);
        }
        /// <summary>
        /// 修改按钮命令
        /// </summary>
        private void UpdateButtonClickAction()
        {
            if (SelectedItem == null)//未选中行
                return;
            UpdateSubCenters.Clear();
            // Rows are gathered from the background list, not the grid, so rows of the account
            // that are not yet paged into the grid still go to the window, provided the background
            // load has reached them.
            for (int i = 0; i < F110271_InfoAll.Count; i++)
            {
                if (F110271_InfoAll.ElementAt(i).FundAccount.Equals(SelectedItem.FundAccount))
                    UpdateSubCenters.Add(F110271_InfoAll.ElementAt(i));
            }
            ObjCoreStatus = CoreStatus;
            CreateWindow<FundDistributeSettingWnd>(this);
        }
        /// <summary>
        /// 删除按钮命令
        /// </summary>
        private void DeleteAction()
        {
            if (SelectedItem == null)//未选中行
                return;
            // Any result other than No goes on to delete.
            if (HsMessageBox.Show("是否删除资产账号：" + SelectedItem.FundAccount + " 多中心信息？", "删除", MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                return;
            }
            else
            {
                // One delete request is sent per background row of the account, e.g. an account on
                // nodes 3 and 5 gets two requests and two result messages; the loop compares
                // against SelectedItem on every pass.
                for (int i = 0; i < F110271_InfoAll.Count; i++)
                {
                    if (F110271_InfoAll.ElementAt(i).FundAccount.Equals(SelectedItem.FundAccount))
                        DeleteServerAction(SelectedItem.FundAccount, F110271_InfoAll.ElementAt(i).SystemNo);
                }
                // A full reload follows even if some deletes failed or were refused, so the grid
                // and background lists show the server state afterwards.
                InitSubcenterDeploy();
            }
        }
        /// <summary>
        /// 核心状态命令
        /// </summary>
        private void CoreChangedAction()
        {
            // Only the background list and its cursor are reset; the grid keeps its rows and
            // cursor, and the background query now uses the current SearchKey.
            F110271_InfoAll.Clear();
            _PositionStr_T2 = string.Empty;
            GetsqlStr(SearchKey);
            GetSubSysNodeService();
        }

        /// <summary>
        ///  导出按钮命令
        /// </summary>
        /// <param name="f110271"></param>
        private void ExportAction(F110271_Info f110271)
        {
            // The single row is wrapped in a collection because ExportExcel takes a collection and
            // builds the file name from its first row.
            ObservableCollection<F110271_Info> data = new ObservableCollection<F110271_Info>();
            data.Add(f110271);
            ExportExcel(data);
        }

        /// <summary>
        /// 选择文件夹按钮命令
        /// </summary>
        private void ChooseButtonClickAction()
        {
            // The setting is saved and shown only when the user confirms with OK.
            if (FilePath.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The relative ini path resolves against the process's current directory.
                if (File.Exists("Config\\OBLELINParameter.ini"))
                {
                    //更新路径
                    IniHelper.Write("main", "AccCtlPath", this.FilePath.SelectedPath, "Config\\OBLELINParameter.ini");
                }
                else
                {
                    //创建配置文件，并写入路径
                    FileStream fileStream = new FileStream("Config\\OBLELINParameter.ini", FileMode.CreateNew);
                    fileStream.Close();
                    IniHelper.Write("main", "AccCtlPath", this.FilePath.SelectedPath, "Config\\OBLELINParameter.ini");
                }
                //显示选择的文件路径
                this.FilePathText = this.FilePath.SelectedPath;
            }
        }
        /// <summary>
        /// 初始化文件存放路径
        /// </summary>
        private void InitialFilePathText()
        {
            
            // Three outcomes: a saved non-blank path is shown; a blank saved value clears the
            // text; a missing file is created with an empty AccCtlPath, and FilePathText is left
            // as it was.
            if (File.Exists("Config\\OBLELINParameter.ini"))
            {
                var value = IniHelper.Read("main", "AccCtlPath", "Config\\OBLELINParameter.ini");
                if (!string.IsNullOrWhiteSpace(value))
                {
                    this.FilePathText = value;
                    return;
                }
                this.FilePathText = "";
            }
            else
            {
                //创建路径，并写入默认值
                FileStream fileStream = new FileStream("Config\\OBLELINParameter.ini", FileMode.CreateNew);
                fileStream.Close();
                IniHelper.Write("main", "AccCtlPath", "", "Config\\OBLELINParameter.ini");
            }
        }
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="f110271"></param>
        private void ExportExcel(ObservableCollection<F110271_Info> f110271)
        {
            // A blank path stops the export with a prompt before any file work is attempted.
            if (string.IsNullOrWhiteSpace(FilePathText)) //导出路径为空
            {
                HsMessageBox.Show("导出路径为空，请选择导出路径！");
                return;
            }
            // An empty collection exports nothing and shows no message.
            if (f110271.Count > 0)
            {
                try
                {
                    // The file name comes from the first row only, e.g. SystemNo 5 and account
                    // "123" give "<folder>\5_123.xls"; exporting the same row again writes to the
                    // same path.
                    var filepath = this.FilePathText + "\\" + f110271.First().SystemNo + "_" + f110271.First().FundAccount + ".xls";
                    // The export goes through NPOI; any failure is logged and shown together with
                    // the exception message.
                    ExcelHelper.EntityClassToExcelByNPOI(f110271, filepath);
                    HsMessageBox.Show("Excel导出完成 ! " + filepath);
                }
                catch (System.Exception ex)
                {
                    UcfContext.LogError(ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine, null);
                    HsMessageBox.Show("导出文件失败！" + ex.Message);
                }
            }
        }
        #endregion
        #region 通讯交互
        /// <summary>
        /// 请求子节点数据并展示
        /// </summary>
        private void GetSubSysNodeToShow()
        {
            // Requests one page for the grid using the grid cursor; T2F110271ShowRsp_Func appends
            // it and does not ask for more.
            _Context.CmdManger.T2_F110271_Command.Execute(new Request_110271
            {
                OperatorNo = HsufContext.CurrOpeartor.OperatorNo,
                OperatorBranch = HsufContext.CurrOpeartor.OperatorBranch,
                MenuId = 86000010,
                FuncionId = 320013,
                SqlStr = this._Sql,
                PositionStr = this._PositionStr,
                RequestNum = this._RequestNum
            }, T2F110271ShowRsp_Func);
        }
        /// <summary>
        /// 请求子节点数据并存储
        /// </summary>
        private void GetSubSysNodeService()
        {
            // Requests one page for the background list using its own cursor; T2F110271AllRsp_Func
            // calls this again while pages come back full.
            _Context.CmdManger.T2_F110271_Command.Execute(new Request_110271
            {
                OperatorNo = HsufContext.CurrOpeartor.OperatorNo,
                OperatorBranch = HsufContext.CurrOpeartor.OperatorBranch,
                MenuId = 86000010,
                FuncionId = 320013,
                SqlStr = this._Sql,
                PositionStr = this._PositionStr_T2,
                RequestNum = this._RequestNum
            }, T2F110271AllRsp_Func);
        }
        /// <summary>
        /// 删除子节点数据
        /// </summary>
        /// <param name="szFundAccount"></param>
        /// <param name="iSystemNo"></param>
        private void DeleteServerAction(string szFundAccount,int iSystemNo)
        {
            // With the 备机 setting ("34") no delete is sent; when called from DeleteAction's loop
            // this message appears once per row.
            if (CoreStatus.Value == "34")
            {
                HsMessageBox.Show("备机不允许更新数据！");
                return;
            }
            // The callback reports each node's outcome separately, including the server's error
            // message on failure.
            _Context.CmdManger.T2_F110270_Command.ExecuteSync(new Request_110270
            {
                OperatorNo = HsufContext.CurrOpeartor.OperatorNo,
                OperatorBranch = HsufContext.CurrOpeartor.OperatorBranch,
                MenuId = 86000010,
                FuncionId = 110270,
                FundAccount = szFundAccount,
                SystemNo = iSystemNo
            }, Rsp_Func =>
            {
                if (Rsp_Func.IsError)
                {
                    HsMessageBox.Show("删除资产账号：" + szFundAccount + "的节点" + iSystemNo.ToString() +"失败。\n原因："+Rsp_Func.ErrorMessage);
                }
                else
                {
                    HsMessageBox.Show("删除资产账号：" + szFundAccount + "的节点" + iSystemNo.ToString() + "成功！");
                }
            });
        }
        /// <summary>
        /// 资产账号相关
        /// </summary>
        #region 资产账号

        /// <summary>
        /// 通过TCP通道初始化“系统信息”
        /// </summary>
        public void GetSysinfo()
        {
            try
            {
                // The header uses the current head token; uFuncNo and uMsgType are fixed for this
                // system information request.
                var header = new TcpMsgHeader
                {
                    uFuncNo = 509,
                    uMsgType = 2,
                    uToken = HSUF.TCP.Core.Business.Model.TcpToken.Head.uToken
                };

                _Context.CmdManger.GetSysinfoCommand.ExecuteSync(new F10017_Request() { header = header }, Rsp_Func =>
                {
                    // An error with ErrorNo 0 carries no usable message, so a generic 应答异常 text is
                    // shown instead.
                    if (Rsp_Func.Result.IsError)
                    {
                        if (Rsp_Func.Result.ErrorNo == 0)
                            HsMessageBox.Show("应答异常！");
                        else
                            HsMessageBox.Show(Rsp_Func.Result.ErrorMessage);
                    }
                    else
                    {
                        // On success the five system values are stored in the shared context for
                        // the rest of the plugin.
                        _Context.SetInitDate(Rsp_Func.Result.InfoList.InitDate);
                        _Context.SetSystemNo(Rsp_Func.Result.InfoList.SystemNo);
                        _Context.SetMainBranchNo(Rsp_Func.Result.InfoList.MainBranchNo);
                        _Context.SetSysStatus(Rsp_Func.Result.InfoList.SysStatus);
                        _Context.SetBizType(Rsp_Func.Result.InfoList.BizType);
                    }
                });
            }
            catch (Exception ex)
            {
                UcfContext.LogError(ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine, null);
                HsMessageBox.Show("发送异常，请确认后台功能是否正常！");
            }
        }

        /// <summary>
        /// 通过T2通道初始化“系统信息”
        /// </summary>
        public void T2GetSysinfo()
        {
            // The T2 counterpart of GetSysinfo: always sends the primary UToken with message type
            // 2 and stores the same five values on success.
            _Context.CmdManger.T2_F10017_Command.ExecuteSync(new T2_F10017_Request() { NToken = OBLELIN.Domain.OBLELINContext.UToken, MsgType = 2 }, Rsp_Func =>
             {
                 if (Rsp_Func.IsError)
                 {
                     HsMessageBox.Show(Rsp_Func.ErrorMessage);
                 }
                 else
                 {
                     _Context.SetInitDate(Rsp_Func.Result.InitDate);
                     _Context.SetSystemNo(Rsp_Func.Result.SystemNo);
                     _Context.SetMainBranchNo(Rsp_Func.Result.MainBranchNo);
                     _Context.SetSysStatus(Rsp_Func.Result.SysStatus);
                     _Context.SetBizType(Rsp_Func.Result.BizType);
                 }
             });
        }

        /// <summary>
        /// 通讯获取资产账号数据
        /// </summary>
        /// <param name="ActionIn">0-只查询全量资产账号，1-可查询到资产账号总数，再全量查询</param>
        public void GetFundAcct(int ActionIn = 0)
        {           
            // uMsgType is the byte form of CoreStatus.Value, so 主机 sends 2 and 备机 sends 34.
            var header = new TcpMsgHeader
            {
                uFuncNo = 10507,
                uMsgType = Convert.ToByte(CoreStatus.Value),
            };
            // The 备机 setting uses the slave server token; otherwise the head token is used.
            if (CoreStatus.Value == "34")
            {
                header.uToken = SvaleInfoServer.SlaveToken;
            }
            else
            {
                header.uToken = HSUF.TCP.Core.Business.Model.TcpToken.Head.uToken;
            }

            // The request starts at _RspPosStr and asks for up to _RequestNum (50) records.
            var BizReq = new BizReqHeader()
            {
                szPositionSequenceNumber = _RspPosStr,
                uRequestNumber = _RequestNum
            };

            _Context.CmdManger.CFundAccountDataCommand.ExecuteSync(new F10507_Request() { header = header, BizReq = BizReq, TotalAction = ActionIn }, Rsp_Func =>
            {
                if (Rsp_Func.Result.IsError)
                {
                    if (Rsp_Func.Result.ErrorNo == 0)
                        HsMessageBox.Show("应答异常！");
                    else
                        HsMessageBox.Show(Rsp_Func.Result.ErrorMessage);
                }
                else
                {
                    // The count pass reads RowCount from the first item only, then starts the data
                    // pass with ActionIn 0 from the same _RspPosStr.
                    if (ActionIn == 1)
                    {
                        foreach (var item in Rsp_Func.Result.InfoList)
                        {
                            _TotalCount = item.RowCount;
                            break;
                        }

                        GetFundAcct(0);
                    }
                    else
                    {
                        // The page size is recorded before rows are appended, because it decides
                        // below whether to fetch again.
                        _InfoListCount = Rsp_Func.Result.InfoList.Count;
                        foreach (var item in Rsp_Func.Result.InfoList)
                        {
                            F10507_InfoAll.Add(new F10507_Info()
                            {
                                BranchNo = item.Data.BranchNo,//营业部代码
                                ClientId = item.Data.ClientId,//股东卡号
                                ClientName = item.Data.ClientName,//客户姓名
                                FundAccount = item.Data.FundAccount,//资产账户
                                ProfitFlag = item.Data.ProfitFlag,//收益分成
                                OrganFlag = item.Data.OrganFlag,//机构标志
                                AssetProp = item.Data.AssetProp,//资产性质
                                Password = item.Data.Password,//密码/认证信息
                                IdKind = item.Data.IdKind,//证件类型
                                IdNo = item.Data.IdNo,//证件号码
                                FundacctStatus = item.Data.FundacctStatus,//账户状态
                                EnEntrustWay = item.Data.EnEntrustWay,//委托方式
                                ClientRights = item.Data.ClientRights,//客户权限
                                BfareKind = item.Fare.BfareKind,//买入手续费计算方式
                                HfareKind = item.Fare.HfareKind,//回购手续费计算方式
                                OfareKind = item.Fare.OfareKind,//新股申购手续费计算方式
                                ZfareKind = item.Fare.ZfareKind,//卖出手续费计算方式
                                LowfareFlag = item.Fare.LowfareFlag,//低佣金标志
                                HkfareKind = item.Fare.HkfareKind,//港股通费率计算方式
                                FailLoginTimes = item.FailLoginTimes,//登陆失败次数
                                LoginFailLock = item.LoginFailLock,//登陆失败锁定
                                SysnodeId = item.Data.SysnodeId,//节点代码
                                UftSysnodeId = item.Data.UftSysnodeId,//所属节点
                                Locked = (item.LoginFailLock == '1') ? true : false,//锁定
                                Status = (item.Status == '1') ? "完成" : "未完成",//状态
                                FfareKind = item.Fare.FfareKind,//金额申购费计算方式
                                ProfFlag = item.ProfFlag,//付息否
                            });
                        }

                        // The next position is read from the static F10507_Response.RspPosStr
                        // rather than from this callback's result object.
                        _RspPosStr = F10507_Response.RspPosStr;

                        // Paging continues while pages come back full: with 120 accounts the pages
                        // hold 50, 50 and 20 rows and the third stops it; with exactly 100 a
                        // fourth request returns 0 rows and ends the loop.
                        if (_InfoListCount == _RequestNum)
                        {
                            GetFundAcct(0);
                        }
                    }
                }
            }
            );
        }

        /// <summary>
        /// 通讯获取资产账号数据
        /// </summary>
        public void T2GetFundAcct(int ActionIn = 0)
        {
            // The 备机 setting ("34") uses SALVEUToken; any other value uses UToken, and the same
            // value becomes the message type byte below.
            var T2Token = (CoreStatus.Value == "34") ? OBLELINContext.SALVEUToken : OBLELINContext.UToken;

            _Context.CmdManger.T2_F10507_Command.ExecuteSync(new Request_10507()
            {
                NToken = T2Token,
                MsgType = Convert.ToByte(CoreStatus.Value),
                szPositionSequenceNumber = _RspPosStr,
                uRequestNumber = _RequestNum,
                TotalAction = ActionIn
            }, Rsp_Func =>
            {
                if (Rsp_Func.IsError)
                {
                    HsMessageBox.Show(Rsp_Func.ErrorMessage);
                }
                else
                {
                    // As in GetFundAcct, only the first item's RowCount is kept before the data
                    // pass starts with ActionIn 0.
                    if (ActionIn == 1)
                    {
                        foreach (var item in Rsp_Func.Result)
                        {
                            _TotalCount = item.RowCount;
                            break;
                        }

                        T2GetFundAcct(0);
                    }
                    else
                    {
                        // The page size is recorded first so the full-page check below can decide
                        // whether to continue.
                        _InfoListCount = Rsp_Func.Result.Count;
                        foreach (var item in Rsp_Func.Result)
                        {
                            F10507_InfoAll.Add(new F10507_Info()
                            {
                                BranchNo = item.BranchNo,//营业部代码
                                ClientId = item.ClientId,//股东卡号
                                ClientName = item.ClientName,//客户姓名
                                FundAccount = item.FundAccount,//资产账户
                                ProfitFlag = item.ProfitFlag,//收益分成
                                OrganFlag = item.OrganFlag,//机构标志
                                AssetProp = item.AssetProp,//资产性质
                                Password = item.Password,//密码/认证信息
                                IdKind = item.IdKind,//证件类型
                                IdNo = item.IdNo,//证件号码
                                FundacctStatus = item.FundacctStatus,//账户状态
                                EnEntrustWay = item.EnEntrustWay,//委托方式
                                ClientRights = item.ClientRights,//客户权限
                                BfareKind = item.BfareKind,//买入手续费计算方式
                                HfareKind = item.HfareKind,//回购手续费计算方式
                                OfareKind = item.OfareKind,//新股申购手续费计算方式
                                ZfareKind = item.ZfareKind,//卖出手续费计算方式
                                LowfareFlag = item.LowfareFlag,//低佣金标志
                                HkfareKind = item.HkfareKind,//港股通费率计算方式
                                FailLoginTimes = item.FailLoginTimes,//登陆失败次数
                                LoginFailLock = item.LoginFailLock,//登陆失败锁定
                                SysnodeId = item.SysnodeId,//节点代码
                                UftSysnodeId = item.UftSysnodeId,//所属节点
                                Locked = (item.LoginFailLock == '1') ? true : false,//锁定
                                Status = (item.Status == '1') ? "完成" : "未完成",//状态
                                FfareKind = item.FfareKind,//金额申购费计算方式
                                ProfFlag = item.ProfFlag,//付息否
                            });

                        }

                        // The next position comes from the static F10507_Response.RspPosStr, the
                        // same source the TCP path uses.
                        _RspPosStr = F10507_Response.RspPosStr;

                        // A full page of 50 triggers another request from the new position; a
                        // shorter or empty page ends the load.
                        if (_InfoListCount == _RequestNum)
                        {
                            T2GetFundAcct(0);
                        }
                    }
                }
            }
            );
        }

        /// <summary>
        /// 获取资产账户是否有效
        /// </summary>
        /// <param name="FundAccount"></param>
        /// <returns></returns>
        public bool IsEffective(string FundAccount)
        {
            // Matching is exact and case-sensitive, and any account not yet loaded into the cache
            // counts as not effective.
            if (F10507_InfoAll.Exists(t => t.FundAccount.Equals(FundAccount)))
                return true;
            return false;
        }

        /// <summary>
        /// 核心状态初始化
        /// </summary>
        private void CoreStatus_Initialization()
        {
            CoreStatus_InfoShow = new ObservableCollection<NameValue>
            {
                    new NameValue()
                    {
                        // The values are parsed as hexadecimal and stored as decimal text: "2"
                        // gives "2" and "22" gives "34", the value compared against elsewhere.
                        Value=Convert.ToInt32("2",16).ToString(),
                        Name="主机"
                    },
                    new NameValue()
                    {
                        Value=Convert.ToInt32("22",16).ToString(),
                        Name="备机"
                    }
            };

            // The first entry, 主机, is the default, so the first loads use the primary token and
            // message type 2.
            CoreStatus = CoreStatus_InfoShow.FirstOrDefault();
        }

        /// <summary>
        /// 是否已经存在响应集合中的资产账户
        /// </summary>
        /// <param name="FundAccount"></param>
        /// <returns></returns>
        public bool IsExist(string FundAccount,string ExchangeType)
        {
            // Exchange type "1" is checked against the SH list and "2" against the SZ list; any
            // other exchange type returns false.
            if (SHSubcenterDeployFundAccounts.Exists(t => t.Equals(FundAccount)) && ExchangeType.Equals("1"))
                return true;
            if (SZSubcenterDeployFundAccounts.Exists(t => t.Equals(FundAccount)) && ExchangeType.Equals("2"))
                return true;
            return false;
        }
        #endregion

        /// <summary>
        /// Appends a background page and grows the per-exchange account lists; it keeps going until
        /// a short page arrives.
        /// </summary>
        private void T2F110271AllRsp_Func(HSUF.Wpf.Core.Threading.IWorkResult<List<Info_110271>> wr)
        {
            if (wr.IsError)
            {
                HsMessageBox.Show(CurrentWindow, wr.ErrorMessage);
            }
            else
            {
                foreach (var item in wr.Result)
                {
                    F110271_InfoAll.Add(new F110271_Info() {
                        FundAccount = item.FundAccount,//资产账户,
                        ExchangeType = item.ExchangeType,//交易所类型,
                        UftSysnodeID = item.UftSysnodeID,//所属节点,value,
                        SystemNo = item.SystemNo,//节点,value,
                        TransRate = item.TransRate,//交易权重,value,
                        EnExchangeType = item.EnExchangeType,//交易所,
                        EnableStatus = item.EnableStatus,//交易所状态,
                        Remark = item.Remark,//备注
                    });
                    // After the loop the cursor holds the last row's PositionStr, where the next
                    // background page starts; an empty page leaves it unchanged.
                    _PositionStr_T2 = item.PositionStr;
                    // Each account is added at most once per exchange list; rows with exchange
                    // types other than "1" or "2" add nothing.
                    if (!SHSubcenterDeployFundAccounts.Exists(t => t.Equals(item.FundAccount)) && item.ExchangeType.Equals("1"))
                        SHSubcenterDeployFundAccounts.Add(item.FundAccount);
                    else if (!SZSubcenterDeployFundAccounts.Exists(t => t.Equals(item.FundAccount)) && item.ExchangeType.Equals("2"))
                        SZSubcenterDeployFundAccounts.Add(item.FundAccount);
                }

                // For example 50 rows trigger another request, while 30 rows end the background
                // load.
                if (wr.Result.Count == _RequestNum)
                {
                    GetSubSysNodeService();
                }
            }
        }

        /// <summary>
        /// Appends one page to the grid and moves the grid cursor; the next page is fetched only
        /// when the More button runs GetMoreAcctData.
        /// </summary>
        private void T2F110271ShowRsp_Func(HSUF.Wpf.Core.Threading.IWorkResult<List<Info_110271>> wr)
        {
            if (wr.IsError)
            {
                HsMessageBox.Show(CurrentWindow, wr.ErrorMessage);
            }
            else
            {
                foreach (var item in wr.Result)
                {
                    F110271_InfoShow.Add(new F110271_Info
                    {
                        FundAccount = item.FundAccount,//资产账户,
                        ExchangeType = item.ExchangeType,//交易所类型,
                        UftSysnodeID = item.UftSysnodeID,//所属节点,value,
                        SystemNo = item.SystemNo,//节点,value,
                        TransRate = item.TransRate,//交易权重,value,
                        EnExchangeType = item.EnExchangeType,//交易所,
                        EnableStatus = item.EnableStatus,//交易所状态,
                        Remark = item.Remark,//备注
                    });
                    // The cursor ends at the last appended row, so an empty page leaves it where
                    // it was.
                    _PositionStr = item.PositionStr;
                }
            }
        }
        #endregion
    }
}
