/*
 * Builds a sample ClientToServerData with a two-row table and two queued SQL items, deep-copies it
 * with Clone, and round-trips the copy through a DataContractSerializer. That serializer is given
 * the known types WCF reads from IOperateService. The program then prints the deserialized fields,
 * rows and items, followed by each operation of that contract, flagging callback and one-way ones.
 * The serializer and the printout share one ContractDescription, which is loaded before anything
 * is serialized.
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

namespace DataSyncExample
{
    /// <summary>
    /// Uses the contracts as a client would: builds the data, clones it, sends the clone through
    /// the data contract serializer and prints the service contract as WCF loads it.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            DataTable table = new DataTable("Orders");
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add(1, "first");
            table.Rows.Add(2, "second");

            ClientToServerData data = new ClientToServerData();
            data.ClientGuid = Guid.NewGuid().ToString();
            data.DataBaseName = "main";
            data.SyncTableData = table;
            data.ListSqlSingleData = new List<SqlSingleData>
            {
                new SqlSingleData { SqlStringSingle = "exec AddOrder", DataTag = DateTime.Now },
                new SqlSingleData { SqlStringSingle = "exec CloseOrder", DataTag = DateTime.Now }
            };
            // The clone, not the original, is serialized, so the output shows what Clone and the
            // serializer together preserve.
            ClientToServerData copy = (ClientToServerData)data.Clone();

            ContractDescription contract = ContractDescription.GetContract(typeof(IOperateService));
            // Known types are gathered from every operation of the contract, and Distinct folds a
            // type that more than one operation declares into one entry.
            Type[] knownTypes = contract.Operations.SelectMany(o => o.KnownTypes).Distinct().ToArray();
            DataContractSerializer serializer = new DataContractSerializer(typeof(ClientToServerData), knownTypes);
            ClientToServerData back;
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, copy);
                // Rewind so ReadObject starts at the beginning of what was just written; left at
                // the end, it would find nothing to read.
                stream.Position = 0;
                back = (ClientToServerData)serializer.ReadObject(stream);
            }

            Console.WriteLine("Round-tripped ClientToServerData:");
            // SqlPriority is never assigned above, so the value printed is one the class supplies
            // on its own.
            Console.WriteLine("  ClientGuid {0}, DataBaseName {1}, SqlPriority {2}", back.ClientGuid, back.DataBaseName, back.SqlPriority);
            foreach (SqlSingleData item in back.ListSqlSingleData)
            {
                Console.WriteLine("  SQL: {0} (DataTag {1})", item.SqlStringSingle, item.DataTag);
            }
            Console.WriteLine("  Table {0}:", back.SyncTableData.TableName);
            foreach (DataRow row in back.SyncTableData.Rows)
            {
                Console.WriteLine("    {0} {1}", row["Id"], row["Name"]);
            }

            Console.WriteLine("Contract {0}, callback {1}:", contract.Name, contract.CallbackContractType.Name);
            foreach (OperationDescription operation in contract.Operations)
            {
                // An operation whose first message goes out from the service belongs to the
                // callback contract, so it is flagged as a callback.
                Console.WriteLine("  {0}{1}{2}", operation.Name,
                    operation.Messages[0].Direction == MessageDirection.Output ? " (callback)" : "",
                    operation.IsOneWay ? " (one-way)" : "");
            }
        }
    }
}
