/*
 * Exercises dbOper with file-backed and in-memory connection strings. One test expects rows as
 * ArrayLists in column order, with integers as long and NULL as null. The other expects select to
 * fail after close.
 */
using System;
using System.Collections;
using Xunit;

namespace BRIVATIX
{
    public class dbOperTests
    {
        [Fact]
        public void ExecAndSelectGiveRowsInColumnOrder()
        {
            string dbPath = System.IO.Path.GetTempFileName();
            dbOper db = new dbOper("Data Source=" + dbPath + ";Journal Mode=Wal");
            db.exec("create table item (id integer, name text)");
            db.exec("insert into item values (1, 'pen'), (2, null)");
            ArrayList rstList = db.select("select id, name from item order by id");
            Assert.Equal(2, rstList.Count);
            Assert.Equal(new object[] { 1L, "pen" }, ((ArrayList)rstList[0]).ToArray());
            Assert.Equal(new object[] { 2L, null }, ((ArrayList)rstList[1]).ToArray());
            // A query matching no rows should yield an empty list, not null.
            Assert.Empty(db.select("select * from item where id = 3"));
            db.close();
            // The WAL journal mode set at open is why a -wal side file is checked; close should
            // leave none behind.
            Assert.False(System.IO.File.Exists(dbPath + "-wal"));
        }

        [Fact]
        public void SelectAfterCloseThrows()
        {
            dbOper db = new dbOper("Data Source=:memory:");
            db.close();
            Assert.ThrowsAny<Exception>(() => db.select("select 1"));
        }
    }
}
