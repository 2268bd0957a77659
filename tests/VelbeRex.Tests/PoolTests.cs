/*
 * Checks the object, list and StringBuilder pools: an object stored back is handed out again,
 * cleared on the way, and a pool given a capacity keeps no more stored objects than that.
 */
using System.Collections.Generic;
using System.Text;
using TordeZo;
using Xunit;

namespace VelbeRex.Tests
{
    public class PoolTests
    {
        class Item : Poolable
        {
            /// <summary>
            /// Counts Reset calls so the test can see when the pool resets an item.
            /// </summary>
            public int resets;
            public override void Reset() { resets++; }
        }

        [Fact]
        public void PoolsHandOutTakeBackAndReuse()
        {
            var objects = new ObjectPool<Item>();
            var item = (Item)objects.Create<Item>();
            Assert.True(item.IsCreatedFromPool);
            objects.Store(item);
            Assert.Same(item, objects.Create<Item>());
            // The item has been reset twice by the time it is handed out again.
            Assert.Equal(2, item.resets);
            objects.Store(new Item());
            // An item made outside the pool and then stored is what comes back next, not the first
            // item.
            Assert.NotSame(item, objects.Create<Item>());

            var lists = new ListPool<int>();
            var list = lists.Create();
            list.Add(1);
            lists.Store(list);
            Assert.Same(list, lists.Create());
            Assert.Empty(list);

            var builders = new StringBuilderPool();
            var sb = builders.Create().Append("x");
            builders.Store(sb);
            Assert.Same(sb, builders.Create());
            Assert.Equal(0, sb.Length);
        }

        [Fact]
        public void PoolsKeepNoMoreThanTheirCapacity()
        {
            var lists = new ListPool<int>();
            // With a capacity of 1, storing three lists keeps only the first; the next Create
            // returns it, and the one after makes a new list.
            lists.SetCapacity(1);
            var made = new List<List<int>> { lists.Create(), lists.Create(), lists.Create() };
            made.ForEach(lists.Store);
            Assert.Same(made[0], lists.Create());
            Assert.NotSame(made[1], lists.Create());
        }
    }
}
