using System;
using UnityEngine;
using TordeZo;

namespace TordeZo
{
	/// <summary>
	/// Game object pool item.
	/// </summary>
	public class GameObjectPoolItem : Poolable
	{
        private ViewMediator _viewMediator;
		
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="key"></param>
        /// <param name="gameObject"></param>
        public GameObjectPoolItem(string key, GameObject gameObject)
            : this (key, gameObject, null)
        {
		}

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="key"></param>
        /// <param name="gameObject"></param>
        /// <param name="viewMediator"></param>
        public GameObjectPoolItem(string key, GameObject gameObject, ViewMediator viewMediator)
        {
			// The key is stored in lower case, matching the pool's lookups.
			this.key = key.ToLower();
			this.gameObject = gameObject;
            _viewMediator = viewMediator;

            //缓存至ViewMediator.
            if (_viewMediator != null) {
                _viewMediator.AddGameObjectPoolItem(this);
            }
        }

		/// <summary>
        /// 对象池中的Key
        /// </summary>
        public string key {
            get;
            private set;
        }

        /// <summary>
		/// 游戏对象
		/// </summary>
		public GameObject gameObject {
            get;
            private set;
        }

		/// <summary>
		/// 内部重置
		/// </summary>
        public override void Reset ()
		{
            // Reset registers the item with its mediator again, so a reused pool item stays linked
            // to that mediator.
            if (_viewMediator != null) {
                _viewMediator.AddGameObjectPoolItem(this);
            }
		}
	}
    
}
