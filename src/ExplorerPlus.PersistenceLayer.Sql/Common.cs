/*
 * Runs SQL text against the default database from DatabaseFactory, with a new Database object
 * created on every call. GetFlyWeightItems drives ExecuteDataReader and copies two named columns
 * of every row into id/name pairs; the other helpers return a reader, a changed-rows flag or a
 * single value.
 */
using System;
using System.Collections.Generic;
using ExplorerPlus.DomainObjects;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;


namespace ExplorerPlus.PersistenceLayer.Sql
{
    static class Common
    {
        public static List<FlyWeightItem> GetFlyWeightItems(string sqlCommand, string id, string name)
        {
            List<FlyWeightItem> list = new List<FlyWeightItem>();
            using (IDataReader reader = ExecuteDataReader(sqlCommand))
            {
                while (reader.Read())
                {
                    FlyWeightItem item = default(FlyWeightItem);
                    // The id column must hold a value Convert.ToInt32 accepts; a DBNull there
                    // throws.
                    item.Id = Convert.ToInt32(reader[id]);
                    item.Name = reader[name].ToString();
                    list.Add(item);
                }
                reader.Close();
            }
            return list;
        }

        public static IDataReader ExecuteDataReader(string sqlCommand)
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sqlCommand);
            // The reader is returned open; callers dispose it, as GetFlyWeightItems does with
            // using.
            return db.ExecuteReader(dbCommand);
        }

        public static bool ExecuteNonQuery(string sqlCommand)
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sqlCommand);
            
            // True when at least one row changed; a statement touching no rows gives false, not an
            // error.
            return db.ExecuteNonQuery(dbCommand) > 0;
        }

        public static object ExecuteScalar(string sqlCommand)
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sqlCommand);
            return db.ExecuteScalar(dbCommand);
        }
    }
}
