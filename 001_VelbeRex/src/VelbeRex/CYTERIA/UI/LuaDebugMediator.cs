/*
 * Provides a small panel where typed Lua text is run through LuaManager. Start finds the run
 * button, the input field and the close button under "Panel" and wires the clicks, and OnDestroy
 * releases the references.
 */
using TordeZo;
using UnityEngine.UI;
using System.Collections.Generic;

namespace VelbeRex.CYTERIA.UI
{
    public class LuaDebugMediator : ViewMediator
    {
        #region Getter/Setter
        #endregion

        #region Constants
        public new const string Name = "LuaDebugMediator";
        public new const string ViewComponentAsset = "UI/Popup/LuaDebugPanel";
        public new const int Layer = 3;
        #endregion

        #region Variables
        private ButtonEx _btnRun;
        private ButtonEx _btnClose;
        private InputField _input;
        /// <summary>
        /// Left null, so ListNotifications returns null rather than a list of names.
        /// </summary>
        private static List<string> _listNotifications = null;
        #endregion

        #region Running

        /// <summary>
        /// 构造函数
        /// </summary>
        public LuaDebugMediator(string mediatorName, string assetPath) : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer) { }

        /// <summary>
        /// 监听的通知
        /// </summary>
        /// <returns></returns>
        public override IList<string> ListNotifications()
        {
            return _listNotifications;
        }

        /// <summary>
        /// 当view脚本挂载并初始化后
        /// </summary>
        public override void Start()
        {
            base.Start();
            var panel = ViewObject.transform.Find("Panel");
            _btnRun = panel.Find("BtnRun").GetComponent<ButtonEx>();
            _input = panel.Find("Input").GetComponent<InputField>();
            _btnClose = panel.Find("BtnClose").GetComponent<ButtonEx>();
            // Clicks are removed before adding, so a repeated Start does not register RunCode or
            // Close twice.
            EventUtils.RemoveClick(_btnRun);
            EventUtils.RemoveClick(_btnClose);
            EventUtils.AddClick(_btnRun, RunCode);
            EventUtils.AddClick(_btnClose, Close);
        }

        /// <summary>
        /// 当要删除mediator时
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            _btnRun = null;
            _input = null;
            _btnClose = null;
        }
        #endregion

        private void RunCode()
        {
            // Sends the input's current text to LuaManager.RunCode, with "LuaState.cs" as the
            // second argument.
            SingletonMono<LuaManager>.Instance.RunCode(_input.text, "LuaState.cs");
        }

        private void Close()
        {
            // Closes this panel by its own mediator name.
            Singleton<UIManager>.Instance.Close(MediatorName);
        }
    }
}
