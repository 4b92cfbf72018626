/*
 * Holds one SQLite connection, opened by the constructor and used until close. select and exec
 * each create a command on that connection and run the given SQL text as it stands, so calls
 * belong between construction and close.
 */
using System;
using System.Data.SQLite;
using System.Collections;

namespace BRIVATIX
{
    internal class dbOper
    {
        SQLiteConnection conn;
        public dbOper(string dbConStr)
        {
            conn = new SQLiteConnection(dbConStr);
            conn.Open();
        }

        /// <summary>
        /// Each row becomes an inner ArrayList in column order; no matching rows gives an empty
        /// outer list.
        /// </summary>
        public ArrayList select(string sqlStr)
        {
            ArrayList rstList = new ArrayList();
            using SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlStr;
            using SQLiteDataReader dataReader = cmd.ExecuteReader();
            while (dataReader.Read())
            {
                ArrayList aLine = new ArrayList();
                for (int colIdx = 0; colIdx < dataReader.FieldCount; ++colIdx)
                {
                    // DBNull is stored as plain null, so callers test cells for null.
                    if (dataReader.GetValue(colIdx) is System.DBNull)
                    {
                        aLine.Add(null);
                    }
                    else
                    {
                        aLine.Add(dataReader.GetValue(colIdx));
                    }
                }
                rstList.Add(aLine);
            }
            return rstList;
        }

        public void exec(string sqlStr)
        {
            using SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sqlStr;
            // The affected-row count is discarded.
            cmd.ExecuteNonQuery();
        }
        public void close()
        {
            conn.Close();
        }
    }
}
