/*
 * Gives singleton managers, plain and MonoBehaviour-based, a facade property that fetches
 * Facade.Instance on first read and caches it.
 */
namespace TordeZo
{
    /// <summary>
    /// 系统扩展模块父类
    /// </summary>
    public class Manager<T> : Singleton<T>, IManager where T : new()
    {
        private IFacade _facade;
        public IFacade facade
        {
            get
            {
                // The first read stores Facade.Instance, and later reads return that same stored
                // reference.
                if (_facade == null)
                {
                    _facade = Facade.Instance;
                }

                return _facade;
            }
        }
    }

    /// <summary>
    /// 系统扩展模块父类（继承自mono）
    /// 如果执行生命周期 start destory等事件，需要继承自mono
    /// </summary>
    public class ManagerMono<T> : SingletonMono<T>, IManager where T : BaseMono
    {
        private IFacade _facade;
        public IFacade facade
        {
            get
            {
                if (_facade == null)
                {
                    _facade = Facade.Instance;
                }

                return _facade;
            }
        }
    }
}
