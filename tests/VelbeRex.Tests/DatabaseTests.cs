/*
 * Tests Database as a front for named Tables. Adding a table links it back to the database.
 * Inserts, lookups, selects, counts, updates, replaces, deletes, truncation and drops are routed
 * by table name to records keyed by the table's index field. A table made without an index field
 * keeps its records in insertion order.
 */
using System.Collections.Generic;
using TordeZo;
using Xunit;

namespace VelbeRex.Tests
{
    public class DatabaseTests
    {
        static Data Row(string id, int level)
        {
            var data = new Data();
            data.Set("id", id);
            data.Set("level", level.ToString());
            return data;
        }

        [Fact]
        public void TablesAndRecordsGoThroughTheDatabase()
        {
            var db = new Database("GameDB");
            var table = new Table("Player", "id");
            db.AddTable(table);
            Assert.Same(db, table.Database);
            Assert.Same(table, db.GetTable<Table>("Player"));

            Assert.True(db.Insert("Player", Row("1", 5)));
            Assert.True(db.Insert("Player", Row("2", 7)));
            Assert.True(db.Insert("Player", Row("3", 9)));
            // A second record with id 2 is refused, and the first one keeps level 7.
            Assert.False(db.Insert("Player", Row("2", 1)));

            // The key is the int 2 while the record was inserted with the string "2", and the
            // lookup still finds it.
            Assert.Equal(7, ((Data)db.GetRecord("Player", 2)).GetInt("level"));
            // Ids 2 and 3 pass the filter, and the limit of 1 leaves only id 2.
            var high = db.Select("Player", r => ((Data)r).GetInt("level") > 6, null, 1);
            Assert.Equal("2", ((Data)Assert.Single(high)).GetString("id"));
            Assert.Equal(2, db.Count("Player", r => ((Data)r).GetInt("level") > 6));

            var change = new Data();
            change.Set("level", "8");
            Assert.Equal("8", ((Data)db.Update("Player", "1", change)).GetString("level"));
            Assert.True(db.UpdateByFunction("Player", r => ((Data)r).GetString("id") == "3", change));
            // Players 1 and 3 are now at level 8 and player 2 is still at 7, so all three match.
            Assert.Equal(3, db.Count("Player", r => ((Data)r).GetInt("level") == 8 || ((Data)r).GetInt("level") == 7));

            var replaced = db.Replace("Player", Row("2", 1));
            // Replace returns the record it displaced, which is the one still at level 7.
            Assert.Equal(7, ((Data)replaced).GetInt("level"));
            Assert.True(db.Delete("Player", "2"));
            Assert.False(table.HasRecord("2"));
            Assert.True(db.DeleteByFunction("Player", r => true));
            Assert.Empty(table.ToDataList());

            db.Insert("Player", Row("4", 1));
            db.TruncateTable("Player");
            Assert.Equal(0, table.Count(null));
            db.DropTable("Player");
            Assert.False(db.HasTable("Player"));
        }

        [Fact]
        public void TableWithoutIndexHoldsItsRecordsInOrder()
        {
            var table = new Table("Global");
            var first = new Data();
            table.Insert(first);
            table.Insert(new Data());
            Assert.Same(first, table.GetRecord());
            Assert.Equal(2, table.ToDataList(new List<IData>()).Count);
        }
    }
}
