/*
 * Checks GameObjectPool. Create hands back a stored item for the key, matched in lower case, or
 * builds a new instance from the prefab. Store deactivates an item and parks it under the pool's
 * transform. Clear destroys parked objects on the next frame, except keys it is told to keep. A
 * capacity limits how many items a key keeps, and items the pool did not create, or whose objects
 * are dead, are never handed out.
 */
using System.Collections.Generic;
using TordeZo;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace VelbeRex.Tests
{
    public class GameObjectPoolTests
    {
        const string Ball = ViewFiles.Folder + "/PoolBall";
        const string Flag = ViewFiles.Folder + "/PoolFlag";

        [Fact]
        public void APrefabsInstancesAreTakenReturnedReusedAndCleared()
        {
            FrameLoop.Reset();
            using (new ViewFiles(("PoolBall", ". Image\n")))
            {
                var prefab = Resources.Load<GameObject>(Ball);
                var pool = GameObjectPool.Instance;
                GameObjectPoolItem item = pool.Create(Ball, prefab);
                GameObject ball = item.gameObject;
                Assert.NotSame(prefab, ball);
                // Instances are named after the key in lower case.
                Assert.Equal(Ball.ToLower(), ball.name);
                Assert.NotNull(ball.GetComponent<Image>());
                Assert.True(ball.activeInHierarchy);

                pool.Store(item);
                Assert.False(ball.activeInHierarchy);
                // The parked object sits two levels below the pool, under an intermediate parent.
                Assert.Same(pool.transform, ball.transform.parent.parent);

                // Keys are compared in lower case, so the upper-case path finds the stored item
                // and reactivates it.
                Assert.Same(item, pool.Create(Ball.ToUpper(), prefab));
                Assert.True(ball.activeSelf);

                pool.Store(item);
                pool.Clear();
                FrameLoop.RunFrame();
                // Unity's == treats a destroyed object as null; the destruction lands on the frame
                // after Clear.
                Assert.True(ball == null);
                Assert.NotSame(item, pool.Create(Ball, prefab));
            }
        }

        [Fact]
        public void PoolKeepsItsCapacitySkipsForeignAndDeadItemsAndClearsAllButTheExcluded()
        {
            FrameLoop.Reset();
            var pool = GameObjectPool.Instance;
            try
            {
                pool.SetCapacity(1);
                var balls = new List<GameObjectPoolItem> { pool.Create(Ball), pool.Create(Ball), pool.Create(Ball) };
                balls.ForEach(pool.Store);
                // With capacity 1 only the first ball is parked; the second is left with no
                // parent.
                Assert.Null(balls[1].gameObject.transform.parent);
                Assert.Same(balls[0], pool.Create(Ball));
                Assert.NotSame(balls[1], pool.Create(Ball));

                var foreign = new GameObjectPoolItem(Ball, new GameObject("foreign"));
                pool.Store(foreign);
                // An item the pool never created is not handed back.
                Assert.NotSame(foreign, pool.Create(Ball));

                pool.Store(balls[0]);
                Object.DestroyImmediate(balls[0].gameObject);
                // A stored item whose object has been destroyed is passed over and a new one is
                // built.
                Assert.NotSame(balls[0], pool.Create(Ball));

                GameObjectPoolItem flag = pool.Create(Flag);
                pool.Store(balls[1]);
                pool.Store(flag);
                // The flag's lower-case key is excluded, so only the ball is destroyed and the
                // flag stays pooled.
                pool.Clear(new[] { Flag.ToLower() });
                FrameLoop.RunFrame();
                Assert.True(balls[1].gameObject == null);
                Assert.Same(flag, pool.Create(Flag));
            }
            finally
            {
                // The pool is a shared singleton, so its capacity and contents are reset even when
                // an assertion fails.
                pool.SetCapacity(0);
                pool.Clear();
            }
        }
    }
}
