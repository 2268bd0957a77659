using System;
using System.Collections.Generic;
using TordeZo;
using Xunit;

namespace VelbeRex.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void DateHelpersCountMillisecondsSinceTheEpoch()
        {
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc), Utils.GetDateTimeUTC(1577934245000));
            Assert.Equal(1577934245000, Utils.GetTimeInMillis(Utils.GetDateTime(1577934245000)));
            Assert.InRange(Utils.CurrentTime() - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), -1, 1);
        }

        [Fact]
        public void SortDataListSortsByEachFieldInTurn()
        {
            var list = new List<IData>();
            foreach (var row in new[] { "b,9", "a,10", "b,10", "a,9" })
            {
                var data = new Data();
                data.Set("type", row.Split(',')[0]);
                data.Set("level", row.Split(',')[1]);
                list.Add(data);
            }
            var same = list;
            Utils.SortDataList(ref list, new[] { new SortField("type", SortType.Asc), new SortField("level", SortType.Desc) });
            Assert.Same(same, list);
            Assert.Equal(new[] { "a10", "a9", "b10", "b9" }, list.ConvertAll(d => ((Data)d).GetString("type") + ((Data)d).GetString("level")));
        }
    }
}
