/*
 * Declares the WCF data contracts and service contracts for a service that takes SQL statements or
 * table data from clients and reports an outcome back to them. A client fills a ClientToServerData
 * with one statement, a string array, a mixed SqlSingleData list or a DataTable and passes it to
 * IInternalService.SendData. The service answers through the one-way
 * IGetDataCallBack.NotifyExcuteResult with an ExcuteResultData. SqlXMLReadData wraps one stored
 * record, with SqlTypeInfo naming its payload shape. XmlConfigInfoContract and BackupDataBaseModel
 * hold settings, and the log classes and enums describe errors and log entries. Apart from
 * ClientToServerData.Clone, every class is a property bag whose setters store any value without
 * checks.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Data;
using System.ComponentModel;

#region dev model  for  testingUI

namespace DataSyncContracts.DataContracts
{
    /// <summary>
    /// Pairs a list of SQL strings with a target database name. SqlQueryString has no initializer,
    /// so it stays null until a caller assigns a list.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SqlQueryData
    {
        private List<String> _sqlQueryString;
        [DataMember]
        public List<String> SqlQueryString
        {
            set { _sqlQueryString = value; }
            get { return _sqlQueryString; }
        }

        /// <summary>
        /// The empty-string default only applies when the object is built with new.
        /// DataContractSerializer creates instances without running constructors or field
        /// initializers, so after deserialization the value is whatever the message carried.
        /// </summary>
        private String dataBaseName = "";

        /// <summary>
        /// 用于数据采集后台backgroundworker数据存储
        /// </summary>
        [DataMember]
        public string DataBaseName
        {
            get { return dataBaseName; }
            set { dataBaseName = value; }
        }
    }

}
#endregion

#region 配置数据

namespace DataSyncContracts.DataContracts
{
    /// <summary>
    /// Holds the database connection, queueing, sync, backup and diagnostics settings as one
    /// serializable object. No setter validates its input, so negative sizes, zero timeouts or
    /// unknown enum-like codes are stored as given.
    /// </summary>
    [Serializable]
    [DataContract]
    public class XmlConfigInfoContract
    {

        /// <summary>
        /// Unless assigned, every numeric setting starts at 0, every string and list at null, and
        /// EnableFaultDiagnosis at false. The one exception is remotingLocalPort below.
        /// </summary>
        private int dataBaseType;
        private String instance;
        private String userId;
        private String passWord;
        private int fileSize;
        private int fileDeleteTime;
        private int timeOut;
        private int maxQueueCount;
        private int synchronizationWaitTime;
        private int policy;
        private int runModel;
        private List<string> mechanes;
        private List<BackupDataBaseModel> backupDBs;
        /// <summary>
        /// Starts at 33233 when the object is constructed in code. A deserialized instance instead
        /// takes the port from the message, or 0 if the member is absent.
        /// </summary>
        private int remotingLocalPort = 33233;
        private Boolean enableFaultDiagnosis;
        private int maxCacheFile;
        private int maxCount;
        private int cacheTime;
        /// <summary>
        /// 数据库类型
        /// </summary>
        [DataMember]
        public Int32 DataBaseType
        {
            get { return dataBaseType; }
            set { dataBaseType = value; }
        }
        /// <summary>
        /// 数据库实例名
        /// </summary>
        [DataMember]
        public String Instance
        {
            get { return instance; }
            set { instance = value; }
        }
        /// <summary>
        /// 数据库账户
        /// </summary>
        [DataMember]
        public String USerId
        {
            get { return userId; }
            set { userId = value; }
        }
        /// <summary>
        /// 数据库账户密码
        /// </summary>
        [DataMember]
        public String PassWord
        {
            get { return passWord; }
            set { passWord = value; }
        }

        /// <summary>
        /// 数据文件大小，单位
        /// </summary>
        [DataMember]
        public Int32 FileSize
        {
            get { return fileSize; }
            set { fileSize = value; }
        }
        /// <summary>
        /// 数据文件删除时间
        /// </summary>
        [DataMember]
        public Int32 FileDeleteTime
        {
            get { return fileDeleteTime; }
            set { fileDeleteTime = value; }
        }

        [DataMember]
        public Int32 TimeOut
        {
            get { return timeOut; }
            set { timeOut = value; }
        }

        /// <summary>
        /// 存数据队列的最大值
        /// </summary>
        [DataMember]
        public Int32 MaxQueueCount
        {
            get { return maxQueueCount; }
            set { maxQueueCount = value; }
        }

        /// <summary>
        /// 同步间隔时间，单位ms
        /// </summary>
        [DataMember]
        public Int32 SynchronizationWaitTime
        {
            get { return synchronizationWaitTime; }
            set { synchronizationWaitTime = value; }
        }

        /// <summary>
        /// 策略选择：1优先数据库，2优先磁盘
        /// </summary>
        [DataMember]
        public Int32 Policy
        {
            // The setter accepts any int. Nothing in this class restricts Policy to the two values
            // the summary names; the same holds for RunModel and DataBaseType.
            get { return policy; }
            set { policy = value; }
        }
        /// <summary>
        /// 运行模式，生产，调试
        /// </summary>
        [DataMember]
        public Int32 RunModel
        {
            get { return runModel; }
            set { runModel = value; }
        }
        /// <summary>
        /// 机构信息集合
        /// </summary>
        [DataMember]
        public List<String> Mechanes
        {
            get { return mechanes; }
            set { mechanes = value; }
        }
        /// <summary>
        /// 备份数据库实体
        /// </summary>
        [DataMember]
        public List<BackupDataBaseModel> BackupDBs
        {
            // One entry per database to back up. A null list and an empty list are both possible
            // and are not distinguished here.
            get { return backupDBs; }
            set { backupDBs = value; }
        }
        /// <summary>
        /// Remoting远程访问端口
        /// </summary>
        [DataMember]
        public int RemotingLocalPort
        {
            get { return remotingLocalPort; }
            set { remotingLocalPort = value; }
        }

        /// <summary>
        /// 是否启动故障诊断
        /// </summary>
        [DataMember]
        public Boolean EnableFaultDiagnosis
        {
            get { return enableFaultDiagnosis; }
            set { enableFaultDiagnosis = value; }
        }
        /// <summary>
        /// 诊断日志最大大小 
        /// </summary>
        [DataMember]
        public int MaxCacheFile
        {
            get { return maxCacheFile; }
            set { maxCacheFile = value; }
        }
        [DataMember]
        public int MaxCount
        {
            get { return maxCount; }
            set { maxCount = value; }
        }

        [DataMember]
        public int CacheTime
        {
            get { return cacheTime; }
            set { cacheTime = value; }

        }
    }

    /// <summary>
    /// Describes one scheduled backup: which database, when to start, how often to repeat, where to
    /// write and whether the entry is active. Enable defaults to false, so a newly built entry is
    /// inactive until switched on.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BackupDataBaseModel
    {

        private String dataBaseName;
        private DateTime startTime;
        private Int32 interval;
        private String backUpPath;
        private Boolean enable;

        [DataMember]
        public String DataBaseName
        {
            get { return dataBaseName; }
            set { dataBaseName = value; }
        }

        [DataMember]
        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }
        [DataMember]
        public Int32 Interval
        {
            get { return interval; }
            set { interval = value; }
        }
        [DataMember]
        public String BackUpPath
        {
            get { return backUpPath; }
            set { backUpPath = value; }
        }
        [DataMember]
        public Boolean Enable
        {
            get { return enable; }
            set { enable = value; }
        }
    }
}
#endregion

#region 日志数据结构
namespace DataSyncContracts.DataContracts
{
    /// <summary>
    /// sql执行出错信息
    /// </summary>
    [DataContract]
    public class SqlExcuteErrorLogInfo
    {
        /// <summary>
        /// Uses the same ulong ServerDataId as SqlXMLReadData and ExcuteResultData. Unlike most
        /// classes in this file, this class and SysRunLogInfo carry only [DataContract] and not
        /// [Serializable], so a binary formatter would reject them.
        /// </summary>
        private ulong serverDataId;
        private String type;
        private String sqlErrorString;
        private DateTime sqlErrorLogTime;

        [DataMember]
        public ulong ServerDataId
        {
            get { return serverDataId; }
            set { serverDataId = value; }
        }
        [DataMember]
        public String Type
        {
            get { return type; }
            set { type = value; }
        }
        [DataMember]
        public String SqlErrorString
        {
            get { return sqlErrorString; }
            set { sqlErrorString = value; }
        }
        [DataMember]
        public DateTime SqlErrorLogTime
        {
            get { return sqlErrorLogTime; }
            set { sqlErrorLogTime = value; }
        }
    }

    /// <summary>
    /// 运行异常、操作日志DTO
    /// </summary>
    [DataContract]
    public class SysRunLogInfo
    {
        private DateTime logDateTime;
        private String logInfo;
        /// <summary>
        /// Defaults to RunLog, the enum's zero value, when never assigned.
        /// </summary>
        private RunLogType systemLogType;


        [DataMember]
        public DateTime LogDateTime
        {
            get { return logDateTime; }
            set { logDateTime = value; }
        }
        [DataMember]
        public String LogInfo
        {
            get { return logInfo; }
            set { logInfo = value; }
        }
        [DataMember]
        public RunLogType SystemLogType
        {
            get { return systemLogType; }
            set { systemLogType = value; }
        }
    }

}
#endregion

#region 核心数据结构
namespace DataSyncContracts.DataContracts
{
    #region  客户端传给服务端的数据
    //统一的数据格式，客户端传给服务端的数据
    [Serializable]
    [DataContract]
    public class ClientToServerData : ICloneable
    {
        /// <summary>
        /// A single message can fill any mix of SqlStringSingle, SqlStringArray, ListSqlSingleData
        /// and SyncTableData. Nothing here enforces that exactly one of them is set, so a receiver
        /// has to check each one for null.
        /// </summary>
        private String clientGuid;
        private String sqlStringSingle;
        private DataTable syncTableData = null;
        private String[] sqlStringArray;
        private List<SqlSingleData> listSqlSingleData;
        /// <summary>
        /// Defaults to 99 when built in code, whereas SqlSingleData, SqlArrayData and DataTableData
        /// default to 0. A deserialized instance keeps the transmitted value instead.
        /// </summary>
        private int sqlPriority = 99;    ///sql优先级：0最高级，备用
        private bool isTransaction;  ///是否事务，备用
        private bool isSync;
        private String dataBaseName = "";   ///dataBase类型是数据库的名称
        private int dataType;   ///数据类型
        /// <summary>
        /// sendTime and the three flags below have no [DataMember]. Through DataContractSerializer
        /// they are not sent and arrive as null or false. Binary serialization via [Serializable]
        /// carries all fields, these included.
        /// </summary>
        private string sendTime;
        private Boolean isHistoryData = false;  ///标示历史数据
        private Boolean isDisconnectData = false;///标示断点调试数据
        private Boolean isTimeOutData = false;

        /// <summary>
        /// 仅仅针对断点调试使用，表示的是发送的时间
        /// </summary>
        public string SendTime
        {
            get { return sendTime; }
            set { sendTime = value; }
        }
        /// <summary>
        /// 客户端有可能会对一个数据库发送很多的sql，这个guid可以作用一个标识符，或者信任码
        /// </summary>
        [DataMember]
        public String ClientGuid
        {
            get { return clientGuid; }
            set { clientGuid = value; }
        }

        /// <summary>
        /// 一个sql语句
        /// </summary>
        [DataMember]
        public String SqlStringSingle
        {
            get { return sqlStringSingle; }
            set { sqlStringSingle = value; }
        }

        /// <summary>
        /// 表数据
        /// </summary>
        [DataMember]
        public DataTable SyncTableData
        {
            // When this goes through DataContractSerializer, the DataTable writes itself as XML.
            // That requires a non-empty TableName; without one, serialization throws.
            get { return syncTableData; }
            set { syncTableData = value; }
        }
        /// <summary>
        /// 多个sql语句
        /// </summary>
        [DataMember]
        public String[] SqlStringArray
        {
            get { return sqlStringArray; }
            set { sqlStringArray = value; }
        }

        /// <summary>
        /// 混合多个sql语句
        /// </summary>
        [DataMember]
        public List<SqlSingleData> ListSqlSingleData
        {
            get { return listSqlSingleData; }
            set { listSqlSingleData = value; }
        }

        [DataMember]
        public int SqlPriority
        {
            get { return sqlPriority; }
            set { sqlPriority = value; }
        }
        [DataMember]
        public bool IsTransaction
        {
            get { return isTransaction; }
            set { isTransaction = value; }
        }

        [DataMember]
        public bool IsSync
        {
            get { return isSync; }
            set { isSync = value; }
        }
        [DataMember]
        public String DataBaseName
        {
            get { return dataBaseName; }
            set { dataBaseName = value; }
        }
        [DataMember]
        public int DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }
        public Boolean IsHistoryData
        {
            get { return isHistoryData; }
            set { isHistoryData = value; }
        }
        public Boolean IsDisconnectData
        {
            get
            {
                return isDisconnectData;
            }
            set { isDisconnectData = value; }
        }
        public Boolean IsTimeOutData
        {
            get
            {
                return isTimeOutData;
            }
            set { isTimeOutData = value; }
        }

        /// <summary>
        /// The field initializers run here, giving sqlPriority 99, dataBaseName an empty string and
        /// every flag false.
        /// </summary>
        public ClientToServerData()
        { }

        /// <summary>
        /// Builds an independent copy. Scalars and strings are copied over, the array and the list
        /// get new containers, and the table is duplicated. Changes made to the copy's collections
        /// or rows therefore leave the source untouched.
        /// </summary>
        public object Clone()
        {
            ClientToServerData returnNew = new ClientToServerData();

            returnNew.dataBaseName = this.dataBaseName;
            returnNew.isDisconnectData = this.isDisconnectData;
            returnNew.isHistoryData = this.isHistoryData;
            returnNew.isTimeOutData = this.isTimeOutData;
            returnNew.sqlPriority = this.sqlPriority;
            returnNew.ClientGuid = this.ClientGuid;
            returnNew.DataBaseName = this.DataBaseName;
            returnNew.DataType = this.DataType;
            returnNew.IsDisconnectData = this.IsDisconnectData;
            returnNew.IsHistoryData = this.IsHistoryData;
            returnNew.IsSync = this.IsSync;
            returnNew.IsTimeOutData = this.IsTimeOutData;
            returnNew.IsTransaction = this.IsTransaction;
            returnNew.SendTime = this.SendTime;
            returnNew.SqlPriority = this.SqlPriority;
            returnNew.SqlStringSingle = this.SqlStringSingle;
            returnNew.SqlStringArray = null;
            // The list is always replaced by a new empty one. A source whose ListSqlSingleData is
            // null yields a clone holding an empty list, not null, so code testing the clone for
            // null sees a different result than on the source.
            returnNew.ListSqlSingleData = new List<SqlSingleData>();
            returnNew.SyncTableData = null;

            // A null array stays null in the clone. Otherwise a same-length array is filled by
            // Array.Copy. The array is new, but strings are immutable, so sharing the elements is
            // harmless: a source with three statements gives a clone with its own three-slot
            // array.
            if (this.SqlStringArray != null)
            {
                returnNew.SqlStringArray = new String[this.SqlStringArray.Length];
                Array.Copy(this.SqlStringArray, returnNew.SqlStringArray, this.SqlStringArray.Length);
            }
            if (this.ListSqlSingleData != null)
            {
                // Each SqlSingleData is rebuilt field by field rather than added by reference.
                // Editing an item in the clone therefore cannot reach the source's item.
                foreach (SqlSingleData item in this.ListSqlSingleData)
                {
                    SqlSingleData newItem = new SqlSingleData();
                    newItem.DataBaseName = item.DataBaseName;
                    // DataTag is an object reference, so the source item and the cloned item point
                    // at the same tag instance. A mutable tag is still shared between them.
                    newItem.DataTag = item.DataTag;
                    newItem.IsSync = item.IsSync;
                    newItem.SqlPriority = item.SqlPriority;
                    newItem.SqlStringSingle = item.SqlStringSingle;
                    returnNew.ListSqlSingleData.Add(newItem);
                }
            }
            if (this.SyncTableData != null)
            {
                // DataTable.Copy duplicates both schema and rows, so rows in the clone can be
                // changed or removed without affecting the source table.
                returnNew.SyncTableData = this.SyncTableData.Copy();
            }
            return returnNew;

        }
    }
    #endregion
}
#endregion

#region 服务端向数据库备份落地的数据结构
namespace DataSyncContracts.DataContracts
{
    /// <summary>
    /// Wraps a DataTable with the same priority, transaction, sync and database-name settings that
    /// the SQL payload classes carry. Here sqlPriority defaults to 0 rather than the 99 used by
    /// ClientToServerData.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataTableData
    {
        private DataTable syncTableData = null;
        private int sqlPriority;    ///sql优先级：0最高级，备用
        private bool isTransaction;  ///是否事务，备用
        private bool isSync;
        private String dataBaseName = "";   ///dataBase类型是数据库的名称


        /// <summary>
        ///  数据库数据格式
        /// </summary>
        [DataMember]
        public DataTable SyncTableData
        {
            get { return syncTableData; }
            set { syncTableData = value; }
        }

        [DataMember]
        public int SqlPriority
        {
            get { return sqlPriority; }
            set { sqlPriority = value; }
        }
        [DataMember]
        public bool IsTransaction
        {
            get { return isTransaction; }
            set { isTransaction = value; }
        }

        [DataMember]
        public bool IsSync
        {
            get { return isSync; }
            set { isSync = value; }
        }
        [DataMember]
        public String DataBaseName
        {
            get { return dataBaseName; }
            set { dataBaseName = value; }
        }
    }
}
#endregion

#region 从服务端落地读取的数据格式

namespace DataSyncContracts.DataContracts
{
    [Serializable]
    [DataContract]
    public class SqlXMLReadData
    {
        /// <summary>
        /// Only one of sqlSingleDataInfo, sqlArrayDataInfo and dataTableDataInfo is expected per
        /// record. The class does not tie that choice to sqlTypeInfo, so the setters accept any
        /// combination, including all three null.
        /// </summary>
        private ulong serverDataId;
        private SqlDataType sqlTypeInfo;
        private SqlSingleData sqlSingleDataInfo;
        private SqlArrayData sqlArrayDataInfo;
        private DataTableData dataTableDataInfo;
        private DateTime lastExcuteTime;
        private Int32 dataBaseType;

        [DataMember]
        public ulong ServerDataId //添加这个属性，主要是为了解决机构状态改变同时开启的情况，避免数据会显示错
        {
            get { return serverDataId; }
            set { serverDataId = value; }
        }

        /// <summary>
        /// 当前使用的SQL数据结构类型
        /// </summary>
        [DataMember]
        public SqlDataType SqlTypeInfo
        {
            // If never assigned this reads as SqlSingle, the enum's zero value. A record holding
            // only DataTableDataInfo would then report SqlSingle unless its builder sets this
            // explicitly.
            get { return sqlTypeInfo; }
            set { sqlTypeInfo = value; }
        }
        /// <summary>
        /// 单SQL语句
        /// </summary>
        [DataMember]
        public SqlSingleData SqlSingleDataInfo
        {
            get
            {
                return sqlSingleDataInfo;
            }
            set
            {
                sqlSingleDataInfo = value;
            }
        }
        /// <summary>
        /// 多SQL语句
        /// </summary>
        [DataMember]
        public SqlArrayData SqlArrayDataInfo
        {
            get
            {
                return sqlArrayDataInfo;
            }
            set
            {
                sqlArrayDataInfo = value;
            }
        }
        [DataMember]
        public DataTableData DataTableDataInfo
        {
            get
            {
                return dataTableDataInfo;
            }
            set
            {
                dataTableDataInfo = value;
            }
        }
        /// <summary>
        /// Stays DateTime.MinValue until assigned, which is how a record that has never been
        /// executed would look.
        /// </summary>
        [DataMember]
        public DateTime LastExcuteTime
        {
            get
            {
                return lastExcuteTime;
            }
            set { lastExcuteTime = value; }
        }
        [DataMember]
        public Int32 DataBaseType
        {
            get { return dataBaseType; }
            set { dataBaseType = value; }
        }
    }
}
#endregion

#region 操作结果数据结构
namespace DataSyncContracts.DataContracts
{
    [Serializable]
    [DataContract]
    public class ExcuteResultData
    {
        private ulong serverDataId;

        private DateTime startTime;
        private DateTime endTime;
        /// <summary>
        /// Initialised to NoSet because the enum's zero value is Success. Without this, a result
        /// built with new and never filled in would read as a successful run.
        /// </summary>
        private ExcuteOperateType type = ExcuteOperateType.NoSet;
        private Exception exceptionObject;
        private String alarmPath;   ///新增告警数据库路径，用于诊断信息用

        [DataMember]
        public ulong ServerDataId
        {
            get { return serverDataId; }
            set { serverDataId = value; }
        }

        [DataMember]
        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        [DataMember]
        public DateTime EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        [DataMember]
        public ExcuteOperateType OperateType
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// An Exception-typed member can only be sent if the concrete exception type is
        /// serializable and known to the serializer at run time.
        /// </summary>
        [DataMember]
        public Exception ExceptionObject
        {
            get { return exceptionObject; }
            set { exceptionObject = value; }
        }
        /// <summary>
        /// A plain string with no format check. It stays null when no alarm path applies.
        /// </summary>
        [DataMember]
        public string AlarmPath
        {
            get { return alarmPath; }
            set { alarmPath = value; }
        }
    }
}
#endregion

#region 底软提供的数据结构

namespace DataSyncContracts.DataContracts
{
    /// <summary>
    /// 通用格式
    /// </summary>
    [DataContract]
    [Serializable]
    public class SqlSingleData
    {
        /// <summary>
        /// DataTag is declared as object. DataContractSerializer can write primitives such as
        /// string or DateTime held there, but any other runtime type must be registered as a known
        /// type before it can be sent.
        /// </summary>
        private String sqlStringSingle;    ///执行一次的sql语句
        private Object dataTag;   ///数据标签，表示客户端发送的时间
        private Int32 sqlPriority;     ///执行优先级
        private Boolean isSync;     ///是否需要及时备份
        /// <summary>
        /// Like the other dataBaseName fields, this starts as an empty string only when the object
        /// is built with new.
        /// </summary>
        private String dataBaseName = "";   ///数据库类型名称


        [DataMember]
        public String SqlStringSingle
        {
            get
            {
                return sqlStringSingle;
            }
            set
            {
                sqlStringSingle = value;
            }
        }
        [DataMember]
        public Object DataTag
        {
            get
            {
                return dataTag;
            }
            set
            {
                dataTag = value;
            }
        }
        [DataMember]
        public Int32 SqlPriority
        {
            get { return sqlPriority; }
            set
            {
                sqlPriority = value;
            }
        }
        [DataMember]
        public Boolean IsSync
        {
            get
            {
                return isSync;
            }
            set
            {
                isSync = value;
            }
        }
        [DataMember]
        public String DataBaseName
        {
            get { return dataBaseName; }
            set { dataBaseName = value; }
        }
    }


    /// <summary>
    /// Groups several SqlSingleData items under one priority, sync flag, database name and
    /// transaction flag. Each item also carries its own priority and database name, and nothing
    /// here reconciles the two levels.
    /// </summary>
    [DataContract]
    [Serializable]
    public class SqlArrayData
    {
        private List<SqlSingleData> listSqlSingleData;
        private Int32 sqlPriority;
        private Boolean isSync;
        private String dataBaseName = "";
        private Boolean isTransaction;


        [DataMember]
        public List<SqlSingleData> ListSqlSingleData
        {
            get { return listSqlSingleData; }
            set { listSqlSingleData = value; }
        }
        [DataMember]
        public Int32 SqlPriority
        {
            get { return sqlPriority; }
            set { sqlPriority = value; }
        }
        [DataMember]
        public Boolean IsSync
        {
            get
            {
                return isSync;
            }
            set { isSync = value; }
        }
        [DataMember]
        public String DataBaseName
        {
            get { return dataBaseName; }
            set { dataBaseName = value; }
        }

        [DataMember]
        public bool IsTransaction
        {
            get { return isTransaction; }
            set { isTransaction = value; }
        }
    }

}
#endregion

#region 枚举类的定义

namespace DataSyncContracts.DataContracts
{

    /// <summary>
    /// 执行结果类型
    /// </summary>
    [DataContract]
    public enum ExcuteOperateType //如果添加枚举 请勿变动原来顺序
    {
        /// <summary>
        /// 执行成功
        /// </summary>
        [EnumMember]
        Success = 0,
        /// <summary>
        /// 数据库连接失败
        /// </summary>
        [EnumMember]
        DataBaseConnectError = 1,
        /// <summary>
        /// sql语句执行报错
        /// </summary>
        [EnumMember]
        ExcuteError = 2,
        /// <summary>
        /// 执行超时
        /// </summary>
        [EnumMember]
        TimeOut = 3,
        /// <summary>
        /// 告警数据，服务端将其写入本地
        /// </summary>
        [EnumMember]
        Alarm = 4,
        /// <summary>
        /// 其他
        /// </summary>
        [EnumMember]
        Other = 5,
        /// <summary>
        /// 还未进行操作
        /// </summary>
        [EnumMember]
        NoSet = 6,
        /// <summary>
        /// 密码错误
        /// </summary>
        [EnumMember]
        DatabasePasswordError = 7,
        /// <summary>
        /// 数据表不存在
        /// </summary>
        [EnumMember]
        DatabaseTableUnExist = 8,
        /// <summary>
        /// Values are fixed explicitly from 0 to 9, so they stay stable when numeric codes are
        /// stored or compared. A new member needs the next unused number and [EnumMember], because
        /// DataContractSerializer refuses to write an enum value that lacks the attribute.
        /// </summary>
        [EnumMember]
        DatabaseColumnUnExist = 9
    }
    /// <summary>
    /// Names which payload of SqlXMLReadData is meant: SqlSingle for SqlSingleDataInfo, SqlArray
    /// for SqlArrayDataInfo and TableData for DataTableDataInfo.
    /// </summary>
    [DataContract]
    public enum SqlDataType
    {
        /// <summary>
        /// 执行单条Sql语句反馈
        /// </summary>
        [EnumMember]
        SqlSingle = 0,
        /// <summary>
        /// 执行多条Sql语句反馈
        /// </summary>
        [EnumMember]
        SqlArray = 1,
        /// <summary>
        /// 执行数据表
        /// </summary>
        [EnumMember]
        TableData = 2,
    }

    /// <summary>
    /// 记录日志类型
    /// </summary>
    [DataContract]
    public enum RunLogType
    {
        /// <summary>
        /// 运行日志
        /// </summary>
        [Description("运行日志"), EnumMember]
        RunLog = 0,
        /// <summary>
        /// 操作日志
        /// </summary>
        [Description("操作日志"), EnumMember]
        OperateLog = 1,
        /// <summary>
        /// The [Description] text can be read through reflection or TypeDescriptor to display a log
        /// type. [EnumMember] is what lets the value cross the data contract serializer.
        /// </summary>
        [Description("监控日志"), EnumMember]
        MonitorLog = 2
    }

    /// <summary>
    /// 运行异常
    /// </summary>
    [DataContract]
    public enum ErrorMessage
    {
        /// <summary>
        /// 数据库操作失败
        /// </summary>
        [EnumMember]
        DataBaseOpenError = 0x10000001,
        /// <summary>
        /// sql执行语句失败
        /// </summary>
        [EnumMember]
        SqlErrorr = 0x10000002,
    }
}

#endregion

#region WCF契约
namespace DataSyncContracts.OperContracts
{
    /// <summary>
    /// 接口-服务端调用客户端
    /// </summary>
    [ServiceContract]
    public interface IGetDataCallBack
    {
        /// <summary>
        /// 服务端执行完成回调客户端
        /// </summary>
        /// <param name="excuteResultData">回调结果</param>
        [OperationContract(IsOneWay = true)]
        void NotifyExcuteResult(DataSyncContracts.DataContracts.ExcuteResultData excuteResultData);
    }

    /// <summary>
    /// 接口-客户端调用服务端
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IGetDataCallBack))]
    public interface IInternalService
    {
        /// <summary>
        /// 包括sql语句数据与要存储的数据的DataSet
        /// </summary>
        /// <param name="data"></param>
        [OperationContract]
        void SendData(DataSyncContracts.DataContracts.ClientToServerData data);
        /// <summary>
        /// 心跳接口，暂时支持
        /// </summary>
        [OperationContract]
        void Heart();
    }
}
#endregion
