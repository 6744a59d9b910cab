/*
 * Backs a dialog that adds or updates how one asset account's fund transfers are split between a
 * Shanghai and a Shenzhen center node. Loaded fetches the system node list and takes the account's
 * existing records from the parent FundDistributeVM, passed in through ViewParam. It then marks
 * each center as new or existing and sets read-only flags: no records makes both centers new, one
 * record makes its center existing and the other new, and two or more make both existing. BtnOk
 * validates the input, sends 110269 for each center marked new and 110272 for each center marked
 * existing, then closes the window and asks the parent to reload. The SHIsAddSet and SZIsAddSet
 * values chosen in Loaded decide which request each center gets in BtnOk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Collections.ObjectModel;
using System.Windows.Input;

using HSUF.Framework;
using HSUF.Framework.Core;
using HSUF.Framework.Core.Plugin;

using HSUCF.WPF.Core;
using HSUCF.WPF.Controls;

using HSUF.Wpf.Core.Threading;
using OBLELIN.SubcenterDeploy.Sdk.Model;
using OBLELIN.SubcenterDeploy.Sdk.Request;

using System.Windows;
namespace OBLELIN.SubcenterDeploy.ViewModels
{
    public class FundDistributeSettingVM : UfcViewModel
    {
        /// <summary>
        /// Parent view model, captured in Loaded from ViewParam. BtnOk calls its IsEffective and
        /// IsExist, so BtnOk depends on Loaded having run first.
        /// </summary>
        private FundDistributeVM fundDistributeVM;

        //SHISADDSET SHISREADONLY SZISADDSET SZISREADONLY 三个属性是为了防止两个单元中同一资产账户中一个需要修改一个需要增加的情况

        #region propertys
        //修改标识，true为新增，false为修改
        public bool IsAddSet
        {
            get { return GetValue(() => IsAddSet); }
            set { SetValue(() => IsAddSet, value); }
        }
        //修改标识，true为新增，false为修改
        public bool SHIsAddSet
        {
            get { return GetValue(() => SHIsAddSet); }
            set { SetValue(() => SHIsAddSet, value); }
        }
        //修改标识，true为新增，false为修改
        public bool SZIsAddSet
        {
            get { return GetValue(() => SZIsAddSet); }
            set { SetValue(() => SZIsAddSet, value); }
        }
        //IsReadOnly标识，资产账户控件可不可编辑
        public bool IsReadOnly
        {
            get { return GetValue(() => IsReadOnly); }
            set { SetValue(() => IsReadOnly, value); }
        }
        //IsReadOnly标识，资产账户控件可不可编辑
        public bool SHIsReadOnly
        {
            get { return GetValue(() => SHIsReadOnly); }
            set { SetValue(() => SHIsReadOnly, value); }
        }
        //IsReadOnly标识，资产账户控件可不可编辑
        public bool SZIsReadOnly
        {
            get { return GetValue(() => SZIsReadOnly); }
            set { SetValue(() => SZIsReadOnly, value); }
        }

        //输入参数，用于显示基金账户对应的各个节点信息，长度决定对应的是修改还是新增操作，详见初始化过程
        public ObservableCollection<F110271_Info> InputItem
        {
            get { return GetValue(() => InputItem); }
            set { SetValue(() => InputItem, value); }
        }

        //系统节点列表
        public ObservableCollection<F110273_Info> SysNodeList
        {
            get { return GetValue(() => SysNodeList); }
            set { SetValue(() => SysNodeList, value); }
        }

        //基金账号
        public string FundAccount
        {
            get { return GetValue(() => FundAccount); }
            set { SetValue(() => FundAccount, value); }
        }

        //主中心节点编号
        public F110273_Info UftSysnodeID
        {
            get { return GetValue(() => UftSysnodeID); }
            set { SetValue(() => UftSysnodeID, value); }
        }

        //上海中心节点编号
        public F110273_Info SHSystemNo
        {
            get { return GetValue(() => SHSystemNo); }
            set { SetValue(() => SHSystemNo, value); }
        }

        //上海中心分单比例
        public string SHTransRate
        {
            get { return GetValue(() => SHTransRate); }
            set { SetValue(() => SHTransRate, value); }
        }

        //上海中心启用状态
        public string SHRemark
        {
            get { return GetValue(() => SHRemark); }
            set { SetValue(() => SHRemark, value); }
        }

        //深圳中心节点编号
        public F110273_Info SZSystemNo
        {
            get { return GetValue(() => SZSystemNo); }
            set { SetValue(() => SZSystemNo, value); }
        }

        //深圳中心分单比例
        public string SZTransRate
        {
            get { return GetValue(() => SZTransRate); }
            set { SetValue(() => SZTransRate, value); }
        }

        //深圳中心启用状态
        public string SZRemark
        {
            get { return GetValue(() => SZRemark); }
            set { SetValue(() => SZRemark, value); }
        }

        #endregion

        public FundDistributeSettingVM() : base()
        {
            //此处进行变量初始化
            SysNodeList = new ObservableCollection<F110273_Info>();
            InputItem = new ObservableCollection<F110271_Info>();
            IsAddSet = false;
            IsReadOnly = true;
            FundAccount = "";
            // The three node selections start as fresh objects, not null. BtnOk's null checks
            // therefore only stop a selection that has since been set to null.
            UftSysnodeID = new F110273_Info();
            SHSystemNo = new F110273_Info();
            SHTransRate = "";
            SHRemark = "";
            SZSystemNo = new F110273_Info();
            SZTransRate = "";
            SZRemark = "";
        }

        #region command
        /// <summary>
        /// Each read of these properties builds a new RelayCommand around the method, so no state
        /// is kept in the command objects.
        /// </summary>
        public ICommand LoadedCommand { get { return new RelayCommand(Loaded); } }

        public ICommand BtnOkCommand { get { return new RelayCommand(BtnOk); } }
        #endregion

        #region Events
        /// <summary>
        /// Loads the node list, reads the parent's records for the account, and sets the add and
        /// read-only flags that BtnOk later uses to choose between insert and update.
        /// </summary>
        private void Loaded()
        {
            try
            {
                //加载系统节点列表，请求110273
                SysNodeList.Clear();

                // This must run before the lookups below, because every node selection is found by
                // searching SysNodeList. FundAccount is sent with its value at this moment, which
                // on first load is the constructor's empty string.
                T2GetSysNodeList();

                //获取参数，在FundDistributeVM父类视图模型中存储
                fundDistributeVM = this.ViewParam as FundDistributeVM;
                // If ViewParam is not a FundDistributeVM, the cast yields null and this line
                // throws, which lands in the catch below.
                InputItem = fundDistributeVM.UpdateSubCenters;

                // The record count picks the mode. Zero means all new, one means mixed, and two or
                // more means all existing, with only the first two records read.
                if (InputItem.Count != 0)
                {
                    #region
                    if (InputItem.Count < 2)
                    {
                        //若输入参数只有一个基金资产账户对应的状态，加载数据，部分状态加载为新增，部分状态加载为修改
                        //将需要加载为修改的部分通过三个属性权限锁住，防止出现“修改”变“新增”的情况

                        //部分状态加载为新增，部分状态加载为修改
                        IsAddSet = false;
                        IsReadOnly = true;

                        FundAccount = InputItem.ElementAtOrDefault(0).FundAccount;

                        // ExchangeType "1" makes the record the Shanghai center; any other value
                        // is treated as Shenzhen. For example, a single record with ExchangeType
                        // "2" fills the SZ fields and leaves Shanghai open for adding.
                        if (InputItem.ElementAt(0).ExchangeType.Equals("1"))
                        {
                            //获取上海中心节点编号
                            for (int i = 0; i < SysNodeList.Count; i++)
                            {
                                // Assigns the matching SysNodeList element itself. If no node
                                // matches, SHSystemNo keeps whatever value it held before.
                                if (SysNodeList[i].SysnodeID == InputItem.ElementAt(0).SystemNo)
                                {
                                    SHSystemNo = SysNodeList[i];
                                    break;
                                }
                            }

                            // The rate is kept as text; BtnOk later checks it with IsNumeric and
                            // converts it back with Double.Parse.
                            SHTransRate = InputItem.ElementAt(0).TransRate.ToString();
                            SHRemark = InputItem.ElementAt(0).Remark;

                            SZTransRate = "";
                            SZRemark = "";

                            //若上海中心节点已经设置，不允许修改，还需要增加深圳中心节点列表
                            SHIsAddSet = false;
                            SHIsReadOnly = true;

                            SZIsAddSet = true;
                            SZIsReadOnly = false;
                        }
                        else
                        {
                            //获取深圳中心节点编号
                            for (int i = 0; i < SysNodeList.Count; i++)
                            {
                                // Unlike the Shanghai search, this loop does not break, so if
                                // several nodes share the ID the last one wins.
                                if (SysNodeList[i].SysnodeID == InputItem.ElementAt(0).SystemNo)
                                {
                                    SZSystemNo = SysNodeList[i];
                                }
                            }

                            SZTransRate = InputItem.ElementAt(0).TransRate.ToString();
                            SZRemark = InputItem.ElementAt(0).Remark;

                            SHTransRate = "";
                            SHRemark = "";

                            //若深圳中心节点已经设置，不允许修改，还需要增加上海中心节点列表
                            SHIsAddSet = true;
                            SHIsReadOnly = false;

                            SZIsAddSet = false;
                            SZIsReadOnly = true;
                        }

                        //获取主中心节点编号
                        for (int i = 0; i < SysNodeList.Count; i++)
                        {
                            // The main node comes from the single record's UftSysnodeID. If
                            // nothing matches, the previous selection is kept.
                            if (SysNodeList[i].SysnodeID == InputItem.ElementAt(0).UftSysnodeID)
                            {
                                UftSysnodeID = SysNodeList[i];
                            }
                        }
                    }
                    else
                    {
                        //整个模块全部为“修改”状态加载
                        IsAddSet = false;
                        IsReadOnly = true;
                        SHIsAddSet = false;
                        SHIsReadOnly = true;
                        SZIsAddSet = false;
                        SZIsReadOnly = true;

                        FundAccount = InputItem.ElementAtOrDefault(0).FundAccount;

                        // The first record's exchange type decides which record is Shanghai. With
                        // "1", record 0 fills SH and record 1 fills SZ; otherwise they are
                        // swapped. Records after the second are ignored.
                        if (InputItem.ElementAt(0).ExchangeType.Equals("1"))
                        {
                            //获得每个节点的节点信息
                            for (int i = 0; i < SysNodeList.Count; i++)
                            {
                                if (SysNodeList[i].SysnodeID == InputItem.ElementAt(0).SystemNo)
                                {
                                    SHSystemNo = SysNodeList[i];
                                }
                                if (SysNodeList[i].SysnodeID == InputItem.ElementAt(1).SystemNo)
                                {
                                    SZSystemNo = SysNodeList[i];
                                }
                            }

                            SHTransRate = InputItem.ElementAt(0).TransRate.ToString();
                            SHRemark = InputItem.ElementAt(0).Remark;

                            SZTransRate = InputItem.ElementAt(1).TransRate.ToString();
                            SZRemark = InputItem.ElementAt(1).Remark;
                        }
                        else
                        {
                            for (int i = 0; i < SysNodeList.Count; i++)
                            {
                                if (SysNodeList[i].SysnodeID == InputItem.ElementAt(0).SystemNo)
                                {
                                    SZSystemNo = SysNodeList[i];
                                }
                                if (SysNodeList[i].SysnodeID == InputItem.ElementAt(1).SystemNo)
                                {
                                    SHSystemNo = SysNodeList[i];
                                }
                            }

                            SZTransRate = InputItem.ElementAt(0).TransRate.ToString();
                            SZRemark = InputItem.ElementAt(0).Remark;

                            SHTransRate = InputItem.ElementAt(1).TransRate.ToString();
                            SHRemark = InputItem.ElementAt(1).Remark;
                        }

                        //获得主节点的节点信息
                        for (int i = 0; i < SysNodeList.Count; i++)
                        {
                            // The main node is taken only from record 0's UftSysnodeID.
                            if (SysNodeList[i].SysnodeID == InputItem.ElementAt(0).UftSysnodeID)
                            {
                                UftSysnodeID = SysNodeList[i];
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    //全部为“新增”

                    IsAddSet = true;
                    // With no records, all three field groups are editable and both centers go
                    // through 110269. The node selections are not reset, so on a reopened dialog
                    // they keep their earlier values.
                    IsReadOnly = false;
                    SHIsAddSet = true;
                    SHIsReadOnly = false;
                    SZIsAddSet = true;
                    SZIsReadOnly = false;

                    FundAccount = "";
                    SHTransRate = "";
                    SHRemark = "";
                    SZTransRate = "";
                    SZRemark = "";
                }
            }
            catch (Exception ex)
            {
                // Any exception during loading, including a failed lookup or cast, is logged with
                // its stack trace and reported once. Properties set before the failure keep their
                // new values.
                UcfContext.LogError(ex.Message + Environment.NewLine
                                                + ex.StackTrace + Environment.NewLine, null);
                HsMessageBox.Show("发送异常，请确认后台功能是否正常！");
            }
        }

        /// <summary>
        /// Runs its checks in order; the first one that fails shows a message and returns before
        /// any request is sent.
        /// </summary>
        private void BtnOk()
        {
            #region 信息检查
            //检查状态是否为备机状态--备机状态不允许更新数据
            if (FundDistributeVM.ObjCoreStatus.Value == "34")
            {
                HsMessageBox.Show("备机不允许更新数据！");
                return;
            }

            //检查输入节点编号信息是否填写

            if (string.IsNullOrEmpty(FundAccount))
            {
                HsMessageBox.Show("资产账号为空，请输入资产账号！");
                return;
            }

            // Asks the parent whether the typed account is known. This uses the instance captured
            // in Loaded.
            if (!fundDistributeVM.IsEffective(FundAccount))
            {
                HsMessageBox.Show("该资产账户不存在！");
                return;
            }

            if (UftSysnodeID == null)
            {
                HsMessageBox.Show("主节点为空，不允许设置！");
                return;
            }

            if (SHSystemNo == null)
            {
                HsMessageBox.Show("上海中心节点为空，不允许设置！");
                return;
            }

            if (SZSystemNo == null)
            {
                HsMessageBox.Show("深圳中心节点为空，不允许设置！");
                return;
            }

            //检查双中心节点号是否相同
            if (SHSystemNo.SysnodeID == SZSystemNo.SysnodeID)
            {
                HsMessageBox.Show("双中心节点不允许相同！");
                return;
            }
            //检查主节点和双中心节点号是否有相同，必须要有相同的
            if (UftSysnodeID.SysnodeID != SZSystemNo.SysnodeID && UftSysnodeID.SysnodeID != SHSystemNo.SysnodeID)
            {
                HsMessageBox.Show("双中心必须有一个和主中心一致！");
                return;
            }
            //检测比例合理性
            if (!IsNumeric(SHTransRate))
            {
                HsMessageBox.Show("资金调拨比例错误！必须小于等于1.00。");
                return;
            }

            //检查是不是新增但是数据库已经存在的情况
            if (SHIsAddSet == true && fundDistributeVM.IsExist(FundAccount, "1"))
            {
                HsMessageBox.Show("上海中心已存在！");
                return;
            }
            if (SZIsAddSet == true && fundDistributeVM.IsExist(FundAccount, "2"))
            {
                HsMessageBox.Show("深圳中心已存在！");
                return;
            }
            #endregion
            //在资金调拨设置表中新增A/M纪录，A为交易单位，M为最大资金管理单位
            //调用110269
            InsertToConfigInfoCmd();

            //更新配置信息表110272
            UpdateToConfigInfoCmd();

            // The window closes before the parent reloads its data. Parent is cast directly, so a
            // parent of another type throws here.
            this.CurrentWindow.Close();
            ((FundDistributeVM)this.Parent).InitSubcenterDeploy();//自动刷新
        }

        #endregion

        #region private method
        //向110269新增A/M纪录，A为交易单位，M为最大资金管理单位
        private void InsertToConfigInfoCmd()
        {
            // Only centers flagged new in Loaded are inserted. With one existing record exactly
            // one of these two blocks runs; with none, both run.
            if (SHIsAddSet == true)
            {
                // Each request carries the current operator and a fixed menu id. ExchangeType and
                // EnExchangeType are both "1" for the Shanghai center.
                _Context.CmdManger.T2_F110269_Command.ExecuteSync(
                    new Request_110269
                    {
                        OperatorNo = HsufContext.CurrOpeartor.OperatorNo,
                        OperatorBranch = HsufContext.CurrOpeartor.OperatorBranch,
                        MenuId = 86000010,

                        FundAccount = FundAccount,
                        ExchangeType = "1",
                        UftSysnodeID = UftSysnodeID.SysnodeID,
                        SystemNo = SHSystemNo.SysnodeID,
                        TransRate = Double.Parse(SHTransRate),
                        EnExchangeType = "1",
                        EnableStatus = '1',
                        Remark = SHRemark
                    }, wr =>
                    {
                        if (wr.IsError)
                        {
                            HsMessageBox.Show("新增上海中心失败" + wr.ErrorMessage);
                        }
                        else
                        {
                            HsMessageBox.Show("新增上海中心成功！");
                        }
                    });
            }
            if (SZIsAddSet == true)
            {
                _Context.CmdManger.T2_F110269_Command.ExecuteSync(
                    new Request_110269
                    {
                        OperatorNo = HsufContext.CurrOpeartor.OperatorNo,
                        OperatorBranch = HsufContext.CurrOpeartor.OperatorBranch,
                        MenuId = 86000010,

                        FundAccount = FundAccount,
                        ExchangeType = "2",
                        UftSysnodeID = UftSysnodeID.SysnodeID,
                        SystemNo = SZSystemNo.SysnodeID,
                        TransRate = 1.0 - Double.Parse(SHTransRate),
                        EnExchangeType = "2",
                        EnableStatus = '1',
                        Remark = SZRemark
                    }, wr =>
                    {
                        if (wr.IsError)
                        {
                            HsMessageBox.Show("新增深圳中心失败" + wr.ErrorMessage);
                        }
                        else
                        {
                            HsMessageBox.Show("新增深圳中心成功！");
                        }
                    });
            }
        }

        //更新数据库110272
        private void UpdateToConfigInfoCmd()
        {
            // Only centers flagged existing are updated, which is the mirror of
            // InsertToConfigInfoCmd. Together the two methods send exactly one request per center.
            if (SHIsAddSet == false)
            {
                _Context.CmdManger.T2_F110272_Command.ExecuteSync(
                    new Request_110272
                    {
                        OperatorNo = HsufContext.CurrOpeartor.OperatorNo,
                        OperatorBranch = HsufContext.CurrOpeartor.OperatorBranch,
                        MenuId = 86000010,

                        FundAccount = FundAccount,
                        ExchangeType = "1",
                        UftSysnodeID = UftSysnodeID.SysnodeID,
                        SystemNo = SHSystemNo.SysnodeID,
                        TransRate = Double.Parse(SHTransRate),
                        EnExchangeType = "1",
                        EnableStatus = '1',
                        Remark = SHRemark
                    }, wr =>
                    {
                        if (wr.IsError)
                        {
                            HsMessageBox.Show("设置上海中心失败" + wr.ErrorMessage);
                        }
                        else
                        {
                            HsMessageBox.Show("设置上海中心成功！");
                        }
                    });
            }
            if (SZIsAddSet == false)
            {
                // Same fields as the Shanghai update, but with exchange type "2", the Shenzhen
                // node, and the rate derived from the Shanghai value.
                _Context.CmdManger.T2_F110272_Command.ExecuteSync(
                    new Request_110272
                    {
                        OperatorNo = HsufContext.CurrOpeartor.OperatorNo,
                        OperatorBranch = HsufContext.CurrOpeartor.OperatorBranch,
                        MenuId = 86000010,

                        FundAccount = FundAccount,
                        ExchangeType = "2",
                        UftSysnodeID = UftSysnodeID.SysnodeID,
                        SystemNo = SZSystemNo.SysnodeID,
                        TransRate = 1.0 - Double.Parse(SHTransRate),
                        EnExchangeType = "2",
                        EnableStatus = '1',
                        Remark = SZRemark
                    }, wr =>
                    {
                        if (wr.IsError)
                        {
                            HsMessageBox.Show("设置深圳中心失败" + wr.ErrorMessage);
                        }
                        else
                        {
                            HsMessageBox.Show("设置深圳中心成功！");
                        }
                    });
            }
        }

        //数据层请求，获得所有系统节点
        public void T2GetSysNodeList()
        {
            // Appends the returned nodes to SysNodeList through the callback but does not clear
            // the list first; Loaded clears it before calling.
            _Context.CmdManger.T2_F110273_Command.ExecuteSync(
                new Request_110273
                {
                    FundAccount = FundAccount,
                    ActionIn = 1
                }, wr =>
                {
                    ShowSysNodeList(wr);
                });
        }

        #region 校验输入用到的方法
        /// <summary>
        /// 检查输入是否为数字
        /// </summary>
        /// <param name="value">输入的值</param>
        public static Boolean IsNumeric(String value)
        {
            // The empty string is rejected first. The pattern then accepts an optional sign,
            // digits, at most one dot, and digits, such as "0.25", ".5" or "1.". A lone "." passes
            // the pattern but fails TryParse. A null value throws at Equals.
            if (!value.Equals("") && System.Text.RegularExpressions.Regex.IsMatch(value, @"^[+-]?\d*[.]?\d*$"))
            {
                double number;
                // The range check makes "1.2" or "-0.1" fail even though both match the pattern.
                // The bounds are inclusive, so "0" and "1" pass.
                if (double.TryParse(value, out number) && number <= 1 && number >= 0)
                    return true;
            }
            return false;
        }

        #endregion

        //显示系统节点列表
        private void ShowSysNodeList(IWorkResult<List<Info_110273>> lstCallback)
        {
            // On error the message is shown and SysNodeList is left unchanged, empty after
            // Loaded's Clear, so every node lookup that follows finds nothing.
            if (lstCallback.IsError == true)
            {
                HsMessageBox.Show(lstCallback.ErrorMessage);
            }
            else
            {
                foreach (Info_110273 item in lstCallback.Result)
                {
                    // Each result is copied into a new F110273_Info, so the list holds only these
                    // view objects and not the raw response items.
                    F110273_Info node = new F110273_Info();

                    node.SysnodeID = item.SysnodeID;
                    node.SysnodeName = item.SysnodeName;
                    node.NodeType = item.NodeType;
                    node.SysnodeVersion = item.SysnodeVersion;
                    // The display text joins the ID and name with " - ". For example, ID 12 and
                    // name "Alpha" give "12 - Alpha".
                    node.DisplayName = node.SysnodeID.ToString() + " - " + node.SysnodeName;

                    SysNodeList.Add(node);
                }
            }
        }
        #endregion
    }

}
