/*
 * Each frame drives the EventDispatcher and Observer queues: Start opens both, and Update asks
 * each to execute, passing queueExecuteLimit as the per-call limit.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;

namespace TordeZo
{
    public class EventManager : ManagerMono<EventManager>, IManager
    {
        public int queueExecuteLimit = 30;

        protected override void Start()
        {
            EventDispatcher.StartQueue();
            Observer.StartQueue();
        }

        void Update()
        {
            EventDispatcher.ExecuteQueue(queueExecuteLimit);
            Observer.ExecuteQueue(queueExecuteLimit);
        }
    }
}
