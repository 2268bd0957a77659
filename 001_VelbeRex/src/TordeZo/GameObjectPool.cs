/*
 * Pools Unity GameObjects in one stack per lower-cased key, held in a dictionary on a scene
 * singleton. Create pops a pooled item for the key, resets it and reactivates it, or builds a
 * fresh one from the prefab or as an empty object. Store parks a pool-made item under a hidden,
 * inactive container, up to capacity items per key. Delete destroys the stacked objects for one
 * key, and Clear runs Delete over every key, optionally keeping some keys.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace TordeZo
{
    /// <summary>
    /// GameObject对象池
    /// </summary>
    public class GameObjectPool : SingletonMono<GameObjectPool>, IObjectPool
    {
        /// <summary>
        /// 对象栈容量
        /// </summary>
        protected int capacity;

        /// <summary>
        /// 对象池字典
        /// </summary>
        protected Dictionary<string, Stack<GameObjectPoolItem>> objectStacks;

        /// <summary>
        /// 容器
        /// </summary>
        private GameObject _container;

        /// <summary>
        /// 构造函数
        /// </summary>
        public GameObjectPool()
        {
            objectStacks = new Dictionary<string, Stack<GameObjectPoolItem>>();
        }

        /// <summary>
        /// 容器
        /// </summary>
        protected GameObject container
        {
            get
            {
                // Unity's null check also catches a destroyed container, so it is rebuilt on next
                // use.
                if (_container == null)
                {
                    _container = new GameObject("GameObjectPool");
                    _container.transform.SetParent(transform);
                    // Keeping the container inactive hides every stored child without changing
                    // each child's own active flag.
                    _container.SetActive(false);
                }

                return _container;
            }
        }

        /// <summary>
        /// 设置缓存容量
        /// </summary>
        /// <param name="value"></param>
        public void SetCapacity(int value)
        {
            capacity = value;
        }

        /// <summary>
        /// 清理所有缓存
        /// </summary>
        public void Clear()
        {
            Clear(null);
        }

        /// <summary>
        /// 清理除了指定对象外的所有缓存
        /// </summary>
        /// <param name="excludes">指定对象</param>
        public void Clear(ICollection<string> excludes)
        {
            // Keys are copied first because the loop removes entries from the dictionary.
            string[] keys = objectStacks.Keys.ToArray();
            for (int i = 0, iMax = keys.Length; i < iMax; i++)
            {
                string key = keys[i];
                // Keys in excludes are compared with the stored keys, which Create lower-cases, so
                // names must be given in lower case to match.
                if (excludes == null)
                {
                    // With no excludes, each stack is emptied here and the whole dictionary is
                    // cleared after the loop.
                    Delete(key);
                }
                else if (!excludes.Contains(key))
                {
                    Delete(key);
                    objectStacks.Remove(key);
                }
            }
            if (excludes == null)
            {
                objectStacks.Clear();
            }
        }

        /// <summary>
        /// 从缓存中删除指定key对象
        /// </summary>
        /// <param name="key"></param>
        public void Delete(string key)
        {
            // Delete destroys the pooled objects but leaves the key with an empty stack in the
            // dictionary; only Clear removes keys.
            key = key.ToLower();
            if (!objectStacks.ContainsKey(key))
            {
                return;
            }

            Stack<GameObjectPoolItem> objectStack = objectStacks[key];
            while (objectStack.Count > 0)
            {
                GameObjectPoolItem objectPoolItem = objectStack.Pop();
                Object.Destroy(objectPoolItem.gameObject);
            }
        }

        /// <summary>
        /// 生成对象
        /// </summary>
        /// <returns></returns>
        public GameObjectPoolItem Create(string key, GameObject prefab = null, ViewMediator viewMediator = null)
        {
            key = key.ToLower();
            GameObjectPoolItem objectPoolItem = null;
            if (objectStacks.ContainsKey(key))
            {
                if (objectStacks[key].Count > 0)
                {
                    // Only the top item is tried. If its GameObject was destroyed while pooled, a
                    // new object is built rather than looking further down the stack.
                    objectPoolItem = objectStacks[key].Pop();
                    if (objectPoolItem.gameObject == null)
                    {
                        objectPoolItem = null;
                    }
                    else
                    {
                        objectPoolItem.Reset();
                        // The object still sits under the inactive container, so it stays hidden
                        // in the hierarchy until the caller moves it to an active parent.
                        objectPoolItem.gameObject.SetActive(true);
                    }
                }
            }

            if (objectPoolItem == null)
            {
                GameObject newObject;
                if (prefab == null)
                {
                    newObject = new GameObject(key);
                }
                else
                {
                    newObject = Object.Instantiate<GameObject>(prefab);
                }

                // Renaming to the key drops the clone suffix Unity adds. viewMediator is used only
                // here, so a reused item keeps the mediator it was built with.
                newObject.name = key;
                // IsCreatedFromPool marks the item so that Store will accept it later.
                objectPoolItem = new GameObjectPoolItem(key, newObject, viewMediator) { IsCreatedFromPool = true };
            }

            return objectPoolItem;
        }

        /// <summary>
        /// 缓存
        /// </summary>
        /// <param name="item"></param>
        public void Store(GameObjectPoolItem item)
        {
            // Items not made by Create are ignored, so the caller keeps ownership of them.
            if (item == null || !item.IsCreatedFromPool)
            {
                return;
            }

            if (!objectStacks.ContainsKey(item.key))
            {
                objectStacks.Add(item.key, new Stack<GameObjectPoolItem>());
            }

            // When the stack is already full, the item is neither stored nor destroyed.
            Stack<GameObjectPoolItem> objectStack = objectStacks[item.key];
            // Zero means unlimited; otherwise a stack holds at most capacity items.
            if (capacity == 0 || objectStack.Count < capacity)
            {
                // An item whose GameObject is already destroyed is still pushed; Create discards
                // it when it is popped.
                if (item.gameObject != null)
                {
                    item.gameObject.transform.SetParent(container.transform);
                }

                objectStack.Push(item);
            }
        }
    }
}
