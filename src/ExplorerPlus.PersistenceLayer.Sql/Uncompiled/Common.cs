/*
 * Runs raw SQL text against the default Enterprise Library database, creating a new Database from
 * configuration on each call.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using ExplorerPlus.DomainObjects;

namespace ExplorerPlus.PersistenceLayer.Sql
{
    static class Common
    {
        /// <summary>
        /// Maps each row to a FlyWeightItem through the given column names; a DBNull id makes
        /// Convert.ToInt32 throw, and no rows gives an empty list.
        /// </summary>
        public static List<FlyWeightItem> GetFlyWeightItems(string sqlCommand, string id, string name)
        {
            List<FlyWeightItem> items = new List<FlyWeightItem>();

            using (IDataReader dr = Common.ExecuteDataReader(sqlCommand))
            {
                while (dr.Read())
                {
                    FlyWeightItem item = new FlyWeightItem();
                    item.Id = Convert.ToInt32(dr[id]);
                    item.Name = dr[name].ToString();                
                    items.Add(item);
                }
                dr.Close();
            }
            return items;
        }

        /// <summary>
        /// The caller owns the returned reader and must dispose it, as GetFlyWeightItems does with
        /// using.
        /// </summary>
        public static IDataReader ExecuteDataReader(string sqlCommand)
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand command = db.GetSqlStringCommand(sqlCommand);
            return db.ExecuteReader(command);
        }

        /// <summary>
        /// True only when at least one row is affected, so an update that matches nothing returns
        /// false.
        /// </summary>
        public static bool ExecuteNonQuery(string sqlCommand)
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand command = db.GetSqlStringCommand(sqlCommand);
            return db.ExecuteNonQuery(command) > 0;
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query returns no rows.
        /// </summary>
        public static object ExecuteScalar(string sqlCommand)
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand command = db.GetSqlStringCommand(sqlCommand);
            return db.ExecuteScalar(command);
        }

    }
}
