using System;
using System.IO;
using System.Reflection;
using LuaInterface;
using TordeZo;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using VelbeRex.CYTERIA;
using VelbeRex.CYTERIA.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace VelbeRex.Tests
{
    public class WidgetTests
    {
        // Two lists as panels hold them: a ScrollRect whose content is anchored at the list's start
        // and the list component beside the content, with its item view.
        const string ListsView = @"
. RectTransform
Reused RectTransform ScrollRect ScrollRect.content=@Reused/Content
Reused/Content RectTransform
Reused/Content RectTransform.anchorMin=0,1
Reused/Content RectTransform.anchorMax=1,1
Reused/Content RectTransform.pivot=0,1
Reused/List ScrollViewReused ScrollViewReused._itemPrefab=@Reused/Item
Reused/List ScrollViewReused.forceChildHeight=20
Reused/List ScrollViewReused.layout=Vertical
Reused/Item ButtonEx Text
Flow RectTransform ScrollRect ScrollRect.content=@Flow/Content
Flow/Content RectTransform
Flow/Content RectTransform.anchorMin=0,0
Flow/Content RectTransform.anchorMax=1,0
Flow/Content RectTransform.pivot=0,0
Flow/List ScrollViewFlow ScrollViewFlow._itemPrefab=@Flow/Item
Flow/List ScrollViewFlow.layout=Vertical
Flow/List ScrollViewFlow.lineCount=2
Flow/Item VerticalLayoutGroup ContentSizeFitter ContentSizeFitter.verticalFit=PreferredSize
Flow/Item/Label Text
";

        // What the start scene holds, as in UIManagerTests: the UI root and the running EventManager
        // (the providers' and the facade's events wait in its queue).
        static GameObject StartScene()
        {
            FrameLoop.Reset();
            var root = new GameObject(FrameworkConst.UIRootName);
            root.AddComponent<Canvas>();
            var events = EventManager.Instance;
            FrameLoop.RunFrame();
            return root;
        }

        // A Lua state bound as LuaManager binds its own, given to LuaManager in place of the one
        // Initialize makes (Initialize also runs the start-up's Main.lua).
        static LuaManager BoundLua()
        {
            var state = new LuaState();
            bool bound = false;
            CoroutineProvider.Instance.StartCoroutine(LuaBinder.Bind(state, () => bound = true));
            for (int i = 0; i < 2000000 && !bound; i++)
            {
                FrameLoop.RunFrame();
                System.Threading.Thread.Yield();
            }
            Assert.True(bound);
            LuaManager lua = LuaManager.Instance;
            typeof(LuaManager).GetField("_state", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(lua, state);
            return lua;
        }

        static void Run(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                FrameLoop.RunFrame();
            }
        }

        static string Lua(LuaManager lua, string func, params object[] args)
        {
            return string.Join(",", lua.CallFunction(string.Empty, func, true, args));
        }

        static GameObject Open(string name)
        {
            return Object.Instantiate(Resources.Load<GameObject>(ViewFiles.Folder + "/" + name));
        }

        [Fact]
        public void ScrollViewsShowTheProvidersItemsThroughReusedItemViews()
        {
            FrameLoop.Reset();
            using (new ViewFiles(("Lists", ListsView)))
            {
                StartScene();
                LuaManager lua = BoundLua();
                GameObject view = Open("Lists");
                Run(1);
                lua.RunCode(@"
                    function Row(name) local d = TordeZo.Data.New() d:Set('name', name) return d end
                    function Shown(which)
                        local t, keys = _G[which], {}
                        for i in pairs(t) do keys[#keys + 1] = i end
                        table.sort(keys)
                        for n, i in ipairs(keys) do keys[n] = i .. '=' .. t[i] end
                        return table.concat(keys, ' ')
                    end
                    function OpenLists(reusedList, flowList)
                        reused, flow = {}, {}
                        reusedList.onInitItem = function(go, data, i) reused[i] = data:GetString('name') end
                        reusedList.onReclaimItem = function(go, data, i) reused[i] = nil end
                        flowList.onInitItem = function(go, data, i) flow[i] = data:GetString('name') end
                        flowList.onReclaimItem = function(go, i) flow[i] = nil end
                        rows, lines = VelbeRex.CYTERIA.UI.DataProvider.New(), VelbeRex.CYTERIA.UI.DataProvider.New()
                        for i = 0, 19 do rows:Add(Row('r' .. i)) end
                        for i = 0, 2 do lines:Add(Row('m' .. i)) end
                        reusedList.dataProvider, flowList.dataProvider = rows, lines
                        list = reusedList
                    end", "WidgetTests");
                var reused = view.GetComponentInChildren<ScrollViewReused>();
                var flow = view.GetComponentInChildren<ScrollViewFlow>();
                lua.CallFunction(string.Empty, "OpenLists", false, reused, flow);
                Transform content = view.transform.Find("Reused/Content");
                Run(30);
                Assert.Equal("0=r0 1=r1 2=r2 3=r3 4=r4 5=r5", Lua(lua, "Shown", "reused"));
                Assert.Equal(6, content.childCount);
                Assert.Equal(new Vector3(50f, -30f, 0f), reused.GetItemByDataIndex(1).transform.localPosition);

                lua.RunCode("list:ScrollTo(10)", "WidgetTests");
                Run(30);
                Assert.Equal("10=r10 11=r11 12=r12 13=r13 14=r14 15=r15", Lua(lua, "Shown", "reused"));
                Assert.Equal(6, content.childCount);
                Assert.Equal(200f, ((RectTransform)content).anchoredPosition.y, 3);

                lua.RunCode("rows:Set(11, Row('changed')) rows:RemoveAt(10) rows:Insert(12, Row('new'))", "WidgetTests");
                Run(10);
                Assert.Equal("10=changed 11=r12 12=new 13=r13 14=r14 15=r15", Lua(lua, "Shown", "reused"));

                int clicked = -1;
                ScrollViewReused.ScrollViewItem item = reused.GetItemByDataIndex(12);
                EventUtils.AddClick(item.GetComponent<ButtonEx>(), () => clicked = item.Index);
                Assert.True(EventSystem.Click(item.gameObject));
                Assert.Equal(12, clicked);

                // The flow keeps its newest line at the bottom and the older ones above it.
                Transform lines = view.transform.Find("Flow/Content");
                Assert.Equal("0=m0 1=m1 2=m2", Lua(lua, "Shown", "flow"));
                Assert.Equal(new[] { 200f, 100f, 0f }, Array.ConvertAll(new[] { 0, 1, 2 }, i => flow.GetItemByDataIndex(i).transform.localPosition.y));
                lua.RunCode("lines:Add(Row('m3'))", "WidgetTests");
                Run(30);
                Assert.Equal("1=m1 2=m2 3=m3", Lua(lua, "Shown", "flow"));
                Assert.Equal(3, lines.childCount);
                Assert.Equal(0f, flow.GetItemByDataIndex(3).transform.localPosition.y);
                view.transform.Find("Flow").GetComponent<ScrollRect>().verticalNormalizedPosition = 1f;
                Run(30);
                Assert.Equal("0=m0 1=m1 2=m2", Lua(lua, "Shown", "flow"));
                Assert.Equal(3, lines.childCount);
                Assert.Equal(300f, flow.GetItemByDataIndex(0).transform.localPosition.y);
            }
        }
    }
}
