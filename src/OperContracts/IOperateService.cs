/*
 * Declares the WCF duplex contract published under the name "DataSyncService", through which a
 * client sends stored-procedure calls, procedure arrays and table operations, runs queries, reads
 * queue counters, run logs, error logs and saved SQL XML records, sets service parameters, and
 * re-executes records for auditing. A client that calls Subscribe with a Guid can receive calls on
 * IGetDataCallBack until it calls UnSubscribe. The Send operations return a bool and pass
 * ExcuteResultData by ref, so WCF carries it to the service and back to the caller. The monitor
 * operations return an error-code string and report a policy through an out parameter.
 */
using System.ServiceModel;
using System.Collections.Generic;
using DataSyncContracts.DataContracts;
using System;
using System.Data;

namespace DataSyncContracts.OperContracts
{
    /// <summary>
    /// The known-type entries let the serializer handle ErrorMessage and ExcuteOperateType
    /// instances wherever a declared member's type does not name them directly; without them such
    /// values fail at call time. Because CallbackContract is set, the endpoint's binding must
    /// support duplex communication.
    /// </summary>
    [ServiceKnownType(typeof(ErrorMessage))]
    [ServiceKnownType(typeof(ExcuteOperateType))]
    [ServiceContract(Name = "DataSyncService", CallbackContract = typeof(IGetDataCallBack))]
    public interface IOperateService
    {
        #region 订阅、退订数据近实时通知。
        /// <summary>
        /// 订阅事件。
        /// </summary>
        [OperationContract]
        void Subscribe(Guid guid);

        /// <summary>
        /// 退订事件。
        /// </summary>
        [OperationContract]
        void UnSubscribe(Guid guid);

        #endregion

        /// <summary>
        /// 单个存储过程调用
        /// </summary>
        [OperationContract]
        bool SendSqlSingleData(SqlSingleData sqlSingleData, ref ExcuteResultData excuteResultData);

        /// <summary>
        /// 存储过程数组调用
        /// </summary>
        [OperationContract]
        bool SendSqlArrayData(SqlArrayData sqlArrayData, ref ExcuteResultData excuteResultData);

        /// <summary>
        /// 数据表操作
        /// </summary>
        [OperationContract]
        bool SendTableData(DataTableData dataTableData, ref ExcuteResultData excuteResultData);

        /// <summary>
        /// 调用查询语句
        /// </summary>
        [OperationContract]
        DataSet GetQueryData(SqlQueryData sqlQueryData);

        /// <summary>
        /// 获取数据队列中的所有数
        /// </summary>
        [OperationContract]
        ulong GetTotalNumber();

        /// <summary>
        /// 获取数据队列中成功执行数
        /// </summary>
        [OperationContract]
        ulong GetSuccessNumber();

        /// <summary>
        /// 获取数据队列中执行出错数
        /// </summary>
        [OperationContract]
        ulong GetErrorNumber();

        /// <summary>
        /// 获取数据队列中剩余执行数
        /// </summary>
        [OperationContract]
        ulong GetQueueCount();

        /// <summary>
        /// 获取服务器端的运行记录表
        /// </summary>
        /// <param name="fileName">文件名称</param>
        [OperationContract]
        List<SysRunLogInfo> GetRunLogText(string fileName);

        /// <summary>
        /// Returns run log entries selected by a StartDate to EndDate range, where GetRunLogText
        /// selects them by file name.
        /// </summary>
        [OperationContract]
        List<SysRunLogInfo> GetRunLogTextByDate(DateTime StartDate, DateTime EndDate);

        /// <summary>
        /// 获取服务器端的错误日志数据
        /// </summary>
        /// <param name="fileName">文件名称</param>
        [OperationContract]
        List<SqlExcuteErrorLogInfo> GetErrorLogText(string fileName);

        /// <summary>
        /// Returns SQL execution error log entries selected by a StartDate to EndDate range, where
        /// GetErrorLogText selects them by file name.
        /// </summary>
        [OperationContract]
        List<SqlExcuteErrorLogInfo> GetErrorLogTextByDate(DateTime StartDate, DateTime EndDate);

        /// <summary>
        /// 获取某条SQL XML文件中的数据
        /// </summary>
        [OperationContract]
        SqlXMLReadData GetSqlXMLReadData(ulong ServerDataId);

        /// <summary>
        /// 获取SQL XML的list
        /// </summary>
        [OperationContract]
        List<SqlXMLReadData> GetListSqlXMLReadData();

        /// <summary>
        /// 获取出错的SQL XML的list
        /// </summary>
        [OperationContract]
        List<SqlXMLReadData> GetListSqlXMLErrorData(string pathFileName);

        /// <summary>
        /// 获取程序异常退出时正在执行的SQL XML的list
        /// </summary>
        [OperationContract]
        List<SqlXMLReadData> GetListSqlXMLDisconnectData(string pathFileName);

        /// <summary>
        /// 设置Service配置参数
        /// </summary>
        /// <param name="parameter">Service配置参数</param>
        /// <returns>成功/失败</returns>
        [OperationContract]
        bool SetParameterInfo(XmlConfigInfoContract parameter);

        /// <summary>
        /// 稽核用，执行一条存储过程调用
        /// </summary>
        /// <param name="sqlSingleData">参数</param>
        /// <returns>ErrorCode</returns>
        [OperationContract]
        string ExecSqlSingleByMonitor(SqlSingleData sqlSingleData, string errorXmlId, int type, string fileName, out int policy);

        /// <summary>
        /// 稽核用，存储过程数组调用
        /// </summary>
        /// <param name="sqlArrayData">入口参数</param>
        /// <param name="errorIndex">出错下标</param>
        /// <returns>ErrorCode</returns>
        [OperationContract]
        string ExecSqlArrayByMonitor(SqlArrayData sqlArrayData, string errorXmlId, int type, string fileName, List<SqlSingleData> sourceSqlSingleData, out List<int> errorIndex, out int policy);

        /// <summary>
        /// 稽核用，直接执行语句表操作
        /// </summary>
        /// <param name="sqlTableData">参数</param>
        /// <returns>ErrorCode</returns>
        [OperationContract]
        string ExecTableByMonitor(DataTableData sqlTableData, string errorXmlId, int type, string fileName);

        /// <summary>
        /// Takes no data and returns nothing. The operation is not marked one-way, so the client's
        /// call completes only after the service replies, and a broken channel surfaces to the
        /// client as an exception.
        /// </summary>
        [OperationContract]
        void Heart();

        /// <summary>
        /// Returns a map from string keys to DateTime values describing the service's running
        /// state.
        /// </summary>
        [OperationContract]
        Dictionary<string, DateTime> GetSystemRunState();
    }
}
