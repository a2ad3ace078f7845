/*
 * Checks the data and service contracts the way WCF will use them. RoundTrip pushes a value
 * through a DataContractSerializer set up with the known types gathered once from IOperateService.
 * The tests then compare what comes back field by field, including fields that are expected to be
 * dropped. NewData and NewTable build a fresh graph for each call, so a test that mutates one
 * cannot affect another. Further tests check that Clone gives an independent copy and inspect the
 * contract descriptions WCF derives from the interfaces.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using DataSyncContracts.DataContracts;
using DataSyncContracts.OperContracts;
using Xunit;

namespace DataSyncContracts.Tests
{
    public class ContractTests
    {
        /// <summary>
        /// The known types that IOperateService declares, as WCF reads them from the contract.
        /// </summary>
        private static readonly Type[] KnownTypes = ContractDescription.GetContract(typeof(IOperateService))
            .Operations.SelectMany(o => o.KnownTypes).Distinct().ToArray();

        /// <summary>
        /// Writes the value to memory and reads it straight back, giving a new graph that holds
        /// only what the serializer carried; T fixes the root type, and the shared KnownTypes
        /// resolve loosely typed members.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T), KnownTypes);
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        private static DataTable NewTable()
        {
            DataTable table = new DataTable("Orders");
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add(1, "first");
            table.Rows.Add(2, "second");
            return table;
        }

        /// <summary>
        /// Sets nearly every member to a distinct value; SqlPriority is left unset, while SendTime
        /// and IsHistoryData are set so the tests can tell whether serialization or Clone keeps
        /// them.
        /// </summary>
        private static ClientToServerData NewData()
        {
            ClientToServerData data = new ClientToServerData();
            data.ClientGuid = "client-1";
            data.SqlStringSingle = "select 1";
            data.SyncTableData = NewTable();
            data.SqlStringArray = new[] { "update a set b = 1", "delete from c" };
            data.ListSqlSingleData = new List<SqlSingleData>
            {
                new SqlSingleData { SqlStringSingle = "exec p1", DataTag = new DateTime(2026, 12, 13, 8, 30, 0), SqlPriority = 2, IsSync = true, DataBaseName = "db1" },
                new SqlSingleData { SqlStringSingle = "exec p2", DataTag = ExcuteOperateType.TimeOut }
            };
            data.IsTransaction = true;
            data.IsSync = true;
            data.DataBaseName = "main";
            data.DataType = 3;
            data.SendTime = "08:30";
            data.IsHistoryData = true;
            return data;
        }

        [Fact]
        public void DataContractsTravelWithTheirDataMembers()
        {
            ClientToServerData back = RoundTrip(NewData());

            Assert.Equal("client-1", back.ClientGuid);
            Assert.Equal("select 1", back.SqlStringSingle);
            Assert.Equal("Orders", back.SyncTableData.TableName);
            Assert.Equal(2, back.SyncTableData.Rows.Count);
            Assert.Equal("second", back.SyncTableData.Rows[1]["Name"]);
            Assert.Equal(new[] { "update a set b = 1", "delete from c" }, back.SqlStringArray);
            Assert.Equal(2, back.ListSqlSingleData.Count);
            Assert.Equal(new DateTime(2026, 12, 13, 8, 30, 0), back.ListSqlSingleData[0].DataTag);
            Assert.Equal(2, back.ListSqlSingleData[0].SqlPriority);
            Assert.True(back.ListSqlSingleData[0].IsSync);
            Assert.Equal("db1", back.ListSqlSingleData[0].DataBaseName);
            Assert.Equal(ExcuteOperateType.TimeOut, back.ListSqlSingleData[1].DataTag);
            // NewData never assigns SqlPriority, so the 99 expected here is a value the class
            // supplies itself.
            Assert.Equal(99, back.SqlPriority);
            Assert.True(back.IsTransaction);
            Assert.True(back.IsSync);
            Assert.Equal("main", back.DataBaseName);
            Assert.Equal(3, back.DataType);
            // SendTime and IsHistoryData were set in NewData but are expected back at their
            // defaults, so the serializer does not carry them; the Clone test expects both to be
            // kept.
            Assert.Null(back.SendTime);
            Assert.False(back.IsHistoryData);

            SqlXMLReadData record = RoundTrip(new SqlXMLReadData
            {
                ServerDataId = 7,
                SqlTypeInfo = SqlDataType.TableData,
                DataTableDataInfo = new DataTableData { SyncTableData = NewTable(), DataBaseName = "main" }
            });
            Assert.Equal(7UL, record.ServerDataId);
            Assert.Equal(SqlDataType.TableData, record.SqlTypeInfo);
            Assert.Equal("main", record.DataTableDataInfo.DataBaseName);
            Assert.Equal(2, record.DataTableDataInfo.SyncTableData.Rows.Count);
            // SqlSingleDataInfo was never set and is expected to stay null rather than arrive as
            // an empty object.
            Assert.Null(record.SqlSingleDataInfo);

            ExcuteResultData result = RoundTrip(new ExcuteResultData { ServerDataId = 7, ExceptionObject = new Exception("disk full") });
            // OperateType was not assigned, so its default NoSet is expected, and the exception is
            // expected to keep its message.
            Assert.Equal(ExcuteOperateType.NoSet, result.OperateType);
            Assert.Equal("disk full", result.ExceptionObject.Message);

            XmlConfigInfoContract config = RoundTrip(new XmlConfigInfoContract
            {
                Instance = "inst",
                BackupDBs = new List<BackupDataBaseModel> { new BackupDataBaseModel { DataBaseName = "main", Interval = 60, Enable = true } }
            });
            Assert.Equal("inst", config.Instance);
            // RemotingLocalPort is not set in the initializer, so this checks that the class
            // default survives the round trip.
            Assert.Equal(33233, config.RemotingLocalPort);
            Assert.Equal("main", config.BackupDBs.Single().DataBaseName);
            Assert.Equal(60, config.BackupDBs.Single().Interval);
            Assert.True(config.BackupDBs.Single().Enable);
        }

        [Fact]
        public void CloneIsADeepCopy()
        {
            ClientToServerData source = NewData();
            // IsDisconnectData is set only here, so the assertion on the copy shows that Clone
            // carries it.
            source.IsDisconnectData = true;
            ClientToServerData copy = (ClientToServerData)source.Clone();

            // Each change hits a reference the copy could share (the array, a list item, a table
            // row), so the assertions below show that Clone duplicates them.
            source.SqlStringArray[0] = "changed";
            source.ListSqlSingleData[0].SqlStringSingle = "changed";
            source.SyncTableData.Rows[0]["Name"] = "changed";

            Assert.Equal("update a set b = 1", copy.SqlStringArray[0]);
            Assert.Equal("exec p1", copy.ListSqlSingleData[0].SqlStringSingle);
            Assert.Equal(ExcuteOperateType.TimeOut, copy.ListSqlSingleData[1].DataTag);
            Assert.Equal("first", copy.SyncTableData.Rows[0]["Name"]);
            Assert.Equal("Orders", copy.SyncTableData.TableName);
            Assert.Equal("08:30", copy.SendTime);
            Assert.True(copy.IsHistoryData);
            Assert.True(copy.IsDisconnectData);
            Assert.Equal("client-1", copy.ClientGuid);

            // Cloning a fresh object leaves the array and the table null, yet the list is expected
            // empty rather than null.
            ClientToServerData empty = (ClientToServerData)new ClientToServerData().Clone();
            Assert.Null(empty.SqlStringArray);
            Assert.Null(empty.SyncTableData);
            Assert.Empty(empty.ListSqlSingleData);
        }

        [Fact]
        public void ServiceContractsLoadInWcf()
        {
            ContractDescription service = ContractDescription.GetContract(typeof(IOperateService));
            // The contract name is expected to differ from the interface name, so it comes from
            // how the contract is declared.
            Assert.Equal("DataSyncService", service.Name);
            Assert.Equal(typeof(IGetDataCallBack), service.CallbackContractType);
            Assert.Contains(typeof(ErrorMessage), KnownTypes);
            Assert.Contains(typeof(ExcuteOperateType), KnownTypes);
            OperationDescription notify = service.Operations.Find("NotifyExcuteResult");
            Assert.True(notify.IsOneWay);
            // NotifyExcuteResult appears among IOperateService's operations with an outgoing first
            // message, which marks it as a callback operation.
            Assert.Equal(MessageDirection.Output, notify.Messages[0].Direction);

            OperationDescription single = service.Operations.Find("SendSqlSingleData");
            // Messages[1] is the reply; besides the bool return value it carries excuteResultData,
            // so that parameter travels back to the caller.
            MessageDescription reply = single.Messages[1];
            Assert.Equal(typeof(bool), reply.Body.ReturnValue.Type);
            Assert.Equal(typeof(ExcuteResultData), reply.Body.Parts.Single(p => p.Name == "excuteResultData").Type);

            // IInternalService is expected to use the same callback contract, and its SendData
            // takes a ClientToServerData as its only body part.
            ContractDescription inner = ContractDescription.GetContract(typeof(IInternalService));
            Assert.Equal(typeof(IGetDataCallBack), inner.CallbackContractType);
            Assert.Equal(typeof(ClientToServerData), inner.Operations.Find("SendData").Messages[0].Body.Parts.Single().Type);
            Assert.NotNull(inner.Operations.Find("Heart"));
            Assert.True(inner.Operations.Find("NotifyExcuteResult").IsOneWay);
        }
    }
}
