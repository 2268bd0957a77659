/*
 * Passes a MonoBehaviour's enable, disable and destroy events, plus ApplyState, on to the
 * IViewMediator given through SetMediator, doing nothing while none is set.
 */
namespace TordeZo
{
    /// <summary>
    /// 视图组件
    /// </summary>
    public class ViewComponent : BaseMono, IViewComponent
    {
        /// <summary>
        /// UI调解器
        /// </summary>
        protected IViewMediator mediator;
        
        /// <summary>
        /// 设置UI调解器
        /// </summary>
        /// <param name="viewMediator">UI调解器</param>
        public virtual void SetMediator(IViewMediator viewMediator)
        {
            // Replacing the mediator does not notify the old one.
            mediator = viewMediator;
        }

        /// <summary>
        /// 获取调解器
        /// </summary>
        /// <returns></returns>
        public IViewMediator GetMediator()
        {
            return mediator;
        }

        /// <summary>
        /// 显示时
        /// </summary>
        private void OnEnable()
        {
            if (mediator != null)
            {
                // If SetMediator is called after the object is already active, the mediator misses
                // that first OnEnable.
                mediator.OnEnable();
            }
        }

        /// <summary>
        /// 隐藏时
        /// </summary>
        private void OnDisable()
        {
            if (mediator != null)
            {
                mediator.OnDisable();
            }
        }

        /// <summary>
        /// 释放时
        /// </summary>
        protected override void OnDestroy()
        {
            // The base cleanup runs before the mediator is told, and the reference is dropped
            // afterwards so no later event reaches it.
            base.OnDestroy();

            if (mediator != null)
            {
                mediator.OnDestroy();
                mediator = null;
            }
        }

        /// <summary>
        /// 应用状态
        /// </summary>
        protected virtual void ApplyState()
        {
            if (mediator != null)
            {
                mediator.ApplyState();
            }
        }
    }
}
