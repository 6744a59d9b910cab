-- 替身后台（stubs/UftServer）的表与几行种子数据；表名、列名即插件的 SQL 与解析用的名字。
DROP TABLE IF EXISTS sysinfo;
DROP TABLE IF EXISTS fundaccount;
DROP TABLE IF EXISTS sysnode;
DROP TABLE IF EXISTS uftfundaccountsysno;

-- 系统信息（T2 20001 / TCP 509）
CREATE TABLE sysinfo (
    MainBranchNo INT, InitDate INT, LicenseDetail BIGINT, EntrustCount BIGINT, FailEntrustCount BIGINT,
    SystemNo INT, ArbStatus INT, WriteRedo INT, SysStatus CHAR(1), DeployMode VARCHAR(8), BizType VARCHAR(8), LicLeftDays INT
);

-- 资产账户（T2 / TCP 10507），按 iPositionSn 分页
CREATE TABLE fundaccount (
    iPositionSn BIGINT AUTO_INCREMENT PRIMARY KEY,
    BranchNo INT, ClientGroup INT, RoomCode INT, SysnodeId INT, UftSysnodeId INT, OrderNo INT,
    ClientId VARCHAR(18), ClientName VARCHAR(60), FundAccount VARCHAR(18) NOT NULL UNIQUE,
    ProfitFlag CHAR(1), OrganFlag CHAR(1), AssetProp CHAR(1), Password VARCHAR(15), IdKind CHAR(1), IdNo VARCHAR(40),
    FundacctStatus CHAR(1), EnEntrustWay VARCHAR(64), ClientRights VARCHAR(64), SingleThreadFlag CHAR(1),
    BfareKind INT, HfareKind INT, OfareKind INT, ZfareKind INT, HkfareKind INT, FfareKind INT, LowfareFlag CHAR(1),
    FailLoginTimes INT, LoginFailLock CHAR(1), Status CHAR(1), ProfFlag CHAR(1)
);

-- 交易单元节点（T2 110273）
CREATE TABLE sysnode (
    sysnode_id INT PRIMARY KEY, sysnode_name VARCHAR(64), node_type INT, sysnode_version INT
);

-- 多中心分单设置（T2 110269 / 110270 / 110272，查询经 320013）
CREATE TABLE uftfundaccountsysno (
    fund_account VARCHAR(18) NOT NULL, exchange_type VARCHAR(4) NOT NULL, uft_sysnode_id INT, system_no INT NOT NULL,
    trans_rate DOUBLE, en_exchange_type VARCHAR(2000), enable_status CHAR(1), remark VARCHAR(2000),
    PRIMARY KEY (fund_account, exchange_type), UNIQUE (fund_account, system_no)
);

INSERT INTO sysinfo VALUES (8888, 20261210, 0, 120, 3, 7, 1, 0, '1', 'UFT', 'STOCK', 365);

INSERT INTO fundaccount (BranchNo, ClientId, ClientName, FundAccount, OrganFlag, AssetProp, IdKind, IdNo, FundacctStatus,
    EnEntrustWay, ClientRights, BfareKind, FailLoginTimes, LoginFailLock, Status, ProfFlag) VALUES
    (8888, 'C10001', 'Zhang', '10001', '0', '0', '0', '110101199001010011', '0', '1234', 'abc', 1, 0, '0', '1', '0'),
    (8888, 'C10002', 'Li', '10002', '0', '0', '0', '110101199001010022', '0', '1234', 'abc', 1, 3, '1', '1', '0'),
    (8888, 'C10003', 'Wang', '10003', '1', '0', '0', '110101199001010033', '0', '1234', 'abc', 2, 0, '0', '0', '1');

INSERT INTO sysnode VALUES (1, 'SH-center', 1, 97), (2, 'SZ-center', 1, 97), (3, 'old-node', 1, 96);

INSERT INTO uftfundaccountsysno VALUES
    ('10001', '1', 1, 1, 0.6, '1', '1', 'sh'),
    ('10001', '2', 1, 2, 0.4, '2', '1', 'sz');
