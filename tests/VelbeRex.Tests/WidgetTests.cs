/*
 * Tests that drive UI widgets through a simulated frame loop and check the state they leave
 * behind. Most tests reset FrameLoop and write a view from a text description with ViewFiles. They
 * then instantiate that view with Open, step frames with Run, feed input through Input and
 * EventSystem, and assert on the components. Tests that reach Lua first install a bound LuaState
 * into LuaManager with BoundLua, then define Lua functions that call back into the C# widgets.
 * Shared static state is put back in finally blocks or at the end of a test: App.managersInited,
 * screen size, console writers and registered mediators.
 */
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
    /// <summary>
    /// Each test needs StartHelper.StartScene (or StartProgram) to run before a view is opened or
    /// Lua is bound, and ViewFiles to be alive while Open loads from its folder.
    /// </summary>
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
Flow/Small Text ContentSizeFitter ContentSizeFitter.verticalFit=PreferredSize
";

        // A Lua state bound as LuaManager binds its own, given to LuaManager in place of the one
        // Initialize makes (Initialize also runs the start-up's Main.lua).
        internal static LuaManager BoundLua()
        {
            // A fresh state for each call, so globals defined by one test's Lua code are not
            // visible to the next.
            var state = new LuaState();
            StartHelper.Bind(state);
            LuaManager lua = LuaManager.Instance;
            // The private field is set by name; if LuaManager stops having an instance field
            // called _state, GetField returns null and SetValue throws a NullReferenceException.
            typeof(LuaManager).GetField("_state", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(lua, state);
            return lua;
        }

        static void Run(int frames)
        {
            // Frames are stepped one at a time, so per-frame timers and coroutines see every
            // frame; the clip and FPS checks below treat each frame as 1/30 s.
            for (int i = 0; i < frames; i++)
            {
                FrameLoop.RunFrame();
            }
        }

        static string Lua(LuaManager lua, string func, params object[] args)
        {
            // Calls a global Lua function (empty module name) and joins whatever values it returns
            // with commas, so a function returning one string, such as Format or Heard, yields
            // just that string.
            return string.Join(",", lua.CallFunction(string.Empty, func, true, args));
        }

        static GameObject Open(string name)
        {
            // Loads the prefab ViewFiles wrote under its folder and clones it, so each call gives
            // an independent instance; the scroll test relies on this when it opens Lists twice
            // more.
            return Object.Instantiate(Resources.Load<GameObject>(ViewFiles.Folder + "/" + name));
        }

        /// <summary>
        /// A mediator that records, in arrival order, the names of the drag and drop notifications
        /// it subscribes to; its base name is what RemoveMediator uses to unregister it.
        /// </summary>
        class Listener : Mediator
        {
            public readonly System.Collections.Generic.List<string> heard = new System.Collections.Generic.List<string>();
            public Listener() : base("WidgetTests.Listener") { }
            public override System.Collections.Generic.IList<string> ListNotifications() { return new[] { "OnBeginDrag", "OnEndDrag", "OnDrop" }; }
            public override void HandleNotification(INotification notification) { heard.Add(notification.name); }
        }

        [Fact]
        public void AnItemDraggedOntoADroppableIsDroppedAndOneDroppedElsewhereGoesBack()
        {
            FrameLoop.Reset();
            // Each view line names a path from the root "." and the components to add to it; here
            // the draggable Item and the droppable Slot are siblings, each with an Image.
            using (new ViewFiles(("Drag", ". RectTransform\nItem Image DraggableItem\nSlot Image DroppableItem\n")))
            {
                StartHelper.StartScene();
                var listener = new Listener();
                // Registered so the notifications sent during a drag can be checked against the
                // event log; it is removed at the end of the test.
                Facade.Instance.RegisterMediator(listener);
                GameObject view = Open("Drag");
                var item = view.transform.Find("Item").GetComponent<DraggableItem>();
                var slot = view.transform.Find("Slot").GetComponent<DroppableItem>();
                // With the item at (100, 100), the drag offset (30, 40) below puts the dragged
                // transform at (130, 140), the position the "drag at" entry expects.
                item.transform.position = new Vector3(100f, 100f);
                var log = new System.Collections.Generic.List<string>();
                EventUtils.AddListener(item, EventTriggerType.BeginDrag, () => log.Add("begin"));
                EventUtils.AddListener(item, EventTriggerType.Drag, () => log.Add("drag at " + item.dragTransform.position));
                EventUtils.AddListener(item, EventTriggerType.EndDrag, () => log.Add("end"));
                EventUtils.AddListener(slot, EventTriggerType.PointerEnter, () => log.Add("enter"));
                EventUtils.AddListener(slot, EventTriggerType.Drop, () => log.Add("drop"));
                // One frame lets the components start before any input arrives.
                Run(1);

                // The pointer starts over the item, so the drag begins on it.
                Input.mousePosition = item.transform.position;
                Assert.True(EventSystem.Drag(item.gameObject, new Vector2(30f, 40f), slot.gameObject));
                Run(3);
                // The drag entry reports dragTransform, not the item, and the slot's enter and
                // drop come between begin and end.
                Assert.Equal(new[] { "begin", "drag at " + new Vector3(130f, 140f), "enter", "drop", "end" }, log);
                // Only three of the events reach the mediator, with OnDrop sent before OnEndDrag.
                Assert.Equal(new[] { "OnBeginDrag", "OnDrop", "OnEndDrag" }, listener.heard);
                Assert.False(DraggableItem.isDragging);

                // A second drag with no target: the offset (50, 0) moves the dragged copy to (150,
                // 100) straight away.
                Input.mousePosition = item.transform.position;
                Assert.True(EventSystem.Drag(item.gameObject, new Vector2(50f, 0f), null));
                // The dragged transform is a separate object from the item; the item itself stays
                // at (100, 100) throughout.
                RectTransform copy = item.dragTransform;
                Assert.Equal(new Vector3(150f, 100f), copy.position);
                // Fifteen frames are enough for the copy to slide back to its start, after which
                // it is deactivated.
                Run(15);
                Assert.Equal(new Vector3(100f, 100f), copy.position);
                Assert.False(copy.gameObject.activeInHierarchy);
                Assert.Equal(new Vector3(100f, 100f), item.transform.position);
                Facade.Instance.RemoveMediator(listener.MediatorName);
            }
        }

        [Fact]
        public void FuncItemsFollowFuncModelAndBadgesFollowItsNotifications()
        {
            FrameLoop.Reset();
            // The flags differ in case ("Shop", "mail"); the lookups below with "SHOP" and "shop"
            // find the items all the same.
            using (new ViewFiles(("Funcs", ". RectTransform\nShop Image UIFuncItem UIFuncItem.flag=Shop\nMail Image UIFuncItem UIFuncItem.flag=mail\n")))
            {
                StartHelper.StartScene();
                LuaManager lua = BoundLua();
                // FuncModel decides each item's state: OnFuncItemEnabled activates an item only
                // when open holds its lowercased flag, and OnFuncItemNotify shows a badge for each
                // notify entry with its count.
                lua.RunCode(@"
                    FuncModel = { open = { shop = true }, notify = { shop = '3' } }
                    function FuncModel.OnFuncItemEnabled(item) item:SetActive(FuncModel.open[item.flag:lower()] == true) end
                    function FuncModel.OnFuncItemNotify(flags)
                        local icons = VelbeRex.CYTERIA.UI.NotifyIconManager.Instance
                        for flag, number in pairs(FuncModel.notify) do icons:ShowNotifyIcon(flag, number, true) end
                    end", "WidgetTests");
                // A static shared with the other tests, so it is cleared in finally even when an
                // assertion fails.
                App.managersInited = true;
                try
                {
                    GameObject view = Open("Funcs");
                    // Five frames let the items enable and consult FuncModel.
                    Run(5);
                    var shop = view.transform.Find("Shop").GetComponent<UIFuncItem>();
                    var mail = view.transform.Find("Mail").GetComponent<UIFuncItem>();
                    Assert.True(shop.isActived);
                    Assert.Equal(1f, shop.GetComponent<CanvasGroup>().alpha);
                    // mail is not in FuncModel.open: it is inactive, fully transparent, and
                    // ignored by layout so it takes no space.
                    Assert.False(mail.isActived);
                    Assert.Equal(0f, mail.GetComponent<CanvasGroup>().alpha);
                    Assert.True(mail.GetComponent<LayoutElement>().ignoreLayout);
                    Assert.Same(shop, UIFuncItem.GetItem("SHOP"));
                    Assert.True(UIFuncItem.IsActived("shop"));
                    Assert.False(UIFuncItem.IsActived("mail"));
                    // Switching shop off and on again shows IsActived follows SetActive; it ends
                    // active so its badge can be checked.
                    shop.SetActive(false);
                    Assert.False(UIFuncItem.IsActived("shop"));
                    shop.SetActive(true);

                    // The badge is a child of the item named NotifyIcon.IconName, showing the
                    // count '3' from FuncModel.notify.shop.
                    Transform badge = shop.transform.Find(NotifyIcon.IconName);
                    Assert.True(badge.gameObject.activeSelf);
                    Assert.Equal("3", badge.GetComponent<NotifyIcon>().txtNumber.text);
                    // mail has no notify entry, so no badge child is made for it.
                    Assert.Null(mail.transform.Find(NotifyIcon.IconName));

                    // Setting the count to '0' and calling Check('shop') hides the badge after a
                    // few frames.
                    lua.RunCode("FuncModel.notify.shop = '0' VelbeRex.CYTERIA.UI.NotifyIconManager.Instance:Check('shop')", "WidgetTests");
                    Run(5);
                    Assert.False(badge.gameObject.activeSelf);
                }
                finally
                {
                    App.managersInited = false;
                }
            }
        }

        [Fact]
        public void SpriteAndLinkTextsShowTheirSpritesLinksAndImages()
        {
            FrameLoop.Reset();
            // Each SpriteGraphic draws the quads of the SpriteText it targets, looking sprites up
            // by name; the input field's text child has its own graphic.
            using (new ViewFiles(("Texts", @"
. RectTransform
Sprite SpriteText
Graphic SpriteGraphic SpriteGraphic.targetSpriteText=@Sprite
Graphic SpriteGraphic.indexType=ByName
Link LinkImageText
Input SpriteInputField
Input/Text SpriteText
Input/Graphic SpriteGraphic SpriteGraphic.targetSpriteText=@Input/Text
Input/Graphic SpriteGraphic.indexType=ByName
Input SpriteInputField.textComponent=@Input/Text
")))
            {
                StartHelper.StartScene();
                LuaManager lua = BoundLua();
                // InitializeManagers is private and static, so it is invoked through reflection;
                // the flag is put back to false straight after so later tests start with it off.
                typeof(StartUpCommand).GetMethod("InitializeManagers", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                App.managersInited = false;
                var loaded = new System.Collections.Generic.List<string>();
                // Image loading for link quads is replaced with a recorder of each requested path
                // and the image's local position.
                LinkImageText.asyncActionLoadImage = (image, path) => loaded.Add(path + " " + image.transform.localPosition);
                var texture = new Texture2D(64, 32);
                // A 64×32 texture split into two 32×32 sprites: Smile covers u 0 to 0.5 and Star
                // covers u 0.5 to 1, the ranges the uv asserts expect.
                var asset = new SpriteAsset { texSource = texture, listSpriteInfo = new System.Collections.Generic.List<SpriteInfo>
                {
                    new SpriteInfo { id = "Smile", sprite = Sprite.Create(texture, new Rect(0f, 0f, 32f, 32f), Vector2.zero) },
                    new SpriteInfo { id = "Star", sprite = Sprite.Create(texture, new Rect(32f, 0f, 32f, 32f), Vector2.zero) },
                } };
                GameObject view = Open("Texts");
                // The asset is given to every graphic after the view is opened, before the first
                // frame.
                foreach (SpriteGraphic g in view.GetComponentsInChildren<SpriteGraphic>())
                {
                    g.spriteAsset = asset;
                }
                Run(1);

                // Each character is a quad half the font size (14) wide: the tag at 3 starts at x 21.
                var text = view.transform.Find("Sprite").GetComponent<SpriteText>();
                text.text = "Hi <quad name=star size=14 width=1 />!";
                Mesh mesh = view.transform.Find("Graphic").GetComponent<CanvasRenderer>().mesh;
                // The quad takes one 7-wide cell and the tag's size in height, so it spans x 21 to
                // 28 and y 0 to 14, listed top-left, top-right, bottom-right, bottom-left.
                Assert.Equal(new[] { new Vector3(21f, 14f), new Vector3(28f, 14f), new Vector3(28f, 0f), new Vector3(21f, 0f) }, mesh.vertices);
                Assert.Equal(new[] { new Vector2(0.5f, 1f), new Vector2(1f, 1f), new Vector2(1f, 0f), new Vector2(0.5f, 0f) }, mesh.uv);

                var input = view.transform.Find("Input").GetComponent<SpriteInputField>();
                // "smile" finds the sprite whose id is "Smile", as "star" found "Star", and its uv
                // covers the texture's left half.
                input.text = "<quad name=smile size=14 />";
                Mesh typed = view.transform.Find("Input/Graphic").GetComponent<CanvasRenderer>().mesh;
                Assert.Equal(new[] { new Vector2(0f, 1f), new Vector2(0.5f, 1f), new Vector2(0.5f, 0f), new Vector2(0f, 0f) }, typed.uv);

                var link = view.transform.Find("Link").GetComponent<LinkImageText>();
                // The visible text "Go here or there" is 16 cells, so the icon quad starts at 16 ×
                // 7 = 112; the recorded position (115.5, 7) is half a cell and half the size
                // further in.
                link.text = "Go <a href=lua:linked='yes'>here</a> or <a href=https://velberex.example/news>there</a><quad name=UI/Icon size=14 />";
                Assert.Equal(new[] { "UI/Icon " + new Vector3(115.5f, 7f) }, loaded);
                var output = new StringWriter();
                TextWriter stdout = Console.Out;
                // Output is captured because the https link shows up only as an "OpenURL:" line on
                // the console; the writer is restored in finally.
                Console.SetOut(output);
                try
                {
                    // x 25 falls in "here" (cells 3 to 6, x 21 to 49), so the lua: link runs its
                    // code and sets the global linked.
                    Input.mousePosition = link.transform.position + new Vector3(25f, 7f);
                    Assert.True(EventSystem.Click(link.gameObject));
                    // x 90 falls in "there" (cells 11 to 15, x 77 to 112), so the https link is
                    // opened.
                    Input.mousePosition = link.transform.position + new Vector3(90f, 7f);
                    Assert.True(EventSystem.Click(link.gameObject));
                }
                finally
                {
                    Console.SetOut(stdout);
                }
                Assert.Equal("yes", lua.RunCode<string>("return linked"));
                Assert.Contains("OpenURL: https://velberex.example/news", output.ToString());
            }
        }

        [Fact]
        public void TheLuaConsoleOpensByItsKeyRunsWhatIsTypedAndShowsItsOutputOrItsError()
        {
            const string Panel = "UICanvas/Layer3/ui/popup/luadebugpanel/Panel";
            // Read before the program starts and handed to StartHelper.Finish at the end.
            string web = Environment.GetEnvironmentVariable("VELBEREX_WEB");
            var output = new StringWriter();
            TextWriter stdout = Console.Out, stderr = Console.Error;
            try
            {
                // This test starts the whole program against the stub web folder instead of a bare
                // scene, and waits until the login entrance is showing.
                StartHelper.StartProgram("stubs/web");
                Assert.True(StartHelper.RunUntil(() => StartHelper.Active(StartHelper.LoginEntrance)));
                // The back-quote key opens the Lua debug panel.
                Input.PressKey(KeyCode.BackQuote);
                Assert.True(StartHelper.RunUntil(() => StartHelper.Active(Panel)));
                // Both stdout and stderr go into one writer, so printed output and the error text
                // can be found in the same string.
                Console.SetOut(output);
                Console.SetError(output);
                Program.Find(Panel + "/Input").GetComponent<InputField>().text = "print('kick off', 1 + 1)";
                StartHelper.Click(Panel + "/BtnRun");
                // print separates its arguments with a tab, so 'kick off' and 2 come out as "kick
                // off\t2".
                Assert.Contains("kick off\t2", output.ToString());
                Program.Find(Panel + "/Input").GetComponent<InputField>().text = "error('offside')";
                StartHelper.Click(Panel + "/BtnRun");
                Assert.Contains("LuaException: [string \"LuaState.cs\"]:1: offside", output.ToString());
                StartHelper.Click(Panel + "/BtnClose");
                // Ten frames let the panel finish closing before it is checked inactive.
                Run(10);
                Assert.False(StartHelper.Active(Panel));
            }
            finally
            {
                Console.SetOut(stdout);
                Console.SetError(stderr);
                StartHelper.Finish(web);
                // The console's mediator is destroyed by name after the program is finished.
                Singleton<UIManager>.Instance.DestroyMediator(LuaDebugMediator.Name);
            }
        }

        [Fact]
        public void TheSmallComponentsDoWhatTheirCodeSays()
        {
            FrameLoop.Reset();
            using (new ViewFiles(("Misc", @"
. RectTransform CanvasScaler UICanvasScaler CanvasScaler.uiScaleMode=ScaleWithScreenSize
Clip Image MovieClip MovieClip.frameRate=10
Toggle Toggle ToggleEventTrigger
Fps Text ShowFps
Car Animator MainSceneCarItem
Mesh MeshFilter MeshRenderer CombineMesh
Mesh/A MeshFilter MeshRenderer
")))
            {
                // The screen size is static; it is set to 2000×1000 for the scaler and restored in
                // finally.
                int width = Screen.width, height = Screen.height;
                Screen.width = 2000;
                Screen.height = 1000;
                try
                {
                    GameObject view = Open("Misc");
                    var texture = new Texture2D(30, 10);
                    var frames = new SpriteAsset { listSpriteInfo = new System.Collections.Generic.List<SpriteInfo>() };
                    for (int i = 0; i < 3; i++)
                    {
                        // Three 10-pixel frames side by side, so a sprite's rect x (0, 10 or 20)
                        // tells which frame is shown.
                        frames.listSpriteInfo.Add(new SpriteInfo { id = "f" + i, sprite = Sprite.Create(texture, new Rect(i * 10f, 0f, 10f, 10f), Vector2.zero) });
                    }
                    var clip = view.transform.Find("Clip").GetComponent<MovieClip>();
                    clip.spriteAsset = frames;
                    var log = new System.Collections.Generic.List<string>();
                    var trigger = view.transform.Find("Toggle").GetComponent<ToggleEventTrigger>();
                    trigger.onChecked.AddListener(() => log.Add("checked"));
                    trigger.onUnchecked.AddListener(() => log.Add("unchecked"));
                    Transform root = view.transform.Find("Mesh"), a = root.Find("A");
                    root.position = new Vector3(10f, 0f, 0f);
                    root.localScale = new Vector3(2f, 2f, 2f);
                    a.localPosition = new Vector3(1f, 0f, 0f);
                    // A triangle with corners (0,0), (0,1) and (1,0) on child A, which sits one
                    // unit to the right of Mesh.
                    a.GetComponent<MeshFilter>().sharedMesh = new Mesh { vertices = new[] { Vector3.zero, Vector3.up, new Vector3(1f, 0f, 0f) }, triangles = new[] { 0, 1, 2 } };
                    Run(1);

                    Assert.Equal(900f, view.GetComponent<CanvasScaler>().referenceResolution.x, 0);
                    // The combined mesh holds A's triangle moved by A's local offset, (1,0), (1,1)
                    // and (2,0); the root's position (10,0,0) and scale 2 do not appear, so the
                    // vertices are in the root's local space.
                    Assert.Equal(new[] { new Vector3(1f, 0f), new Vector3(1f, 1f), new Vector3(2f, 0f) }, root.GetComponent<MeshFilter>().sharedMesh.vertices);
                    // After combining, only the root renders; the child's renderer is switched
                    // off.
                    Assert.False(a.GetComponent<MeshRenderer>().enabled);
                    Assert.True(root.GetComponent<MeshRenderer>().enabled);

                    // 10 frames a second over frames of 1/30 s: a new sprite every third frame, round again.
                    clip.Play();
                    var shown = new System.Collections.Generic.List<float>();
                    for (int i = 0; i < 5; i++)
                    {
                        Run(3);
                        // Sampled every three frames: the clip starts on frame 0, so the samples
                        // read 10, 20, then wrap to 0.
                        shown.Add(clip.graphic.sprite.rect.x);
                    }
                    Assert.Equal(new[] { 10f, 20f, 0f, 10f, 20f }, shown);
                    // After GotoAndPlay(2) and three frames, the clip shows the frame at x 20, the
                    // third in the strip.
                    clip.GotoAndPlay(2);
                    Run(3);
                    Assert.Equal(20f, clip.graphic.sprite.rect.x);

                    view.transform.Find("Toggle").GetComponent<Toggle>().isOn = true;
                    Run(4);
                    Assert.True(EventSystem.Click(view.transform.Find("Toggle").gameObject));
                    Run(4);
                    // One "unchecked" is logged before the "checked" caused by setting isOn; the
                    // click then switches the toggle off again.
                    Assert.Equal(new[] { "unchecked", "checked", "unchecked" }, log);

                    Run(15);
                    // After 15 more frames the counter shows 30.00, matching the 1/30 s frame.
                    Assert.Equal("FPS:30.00", view.transform.Find("Fps").GetComponent<Text>().text);

                    view.transform.Find("Car").GetComponent<MainSceneCarItem>().Play(1f);
                    var animator = view.transform.Find("Car").GetComponent<Animator>();
                    // At 1/30 s a frame, 20 frames are 2/3 s and 40 are 4/3 s; the two checks fall
                    // on either side of the 1 s passed to Play.
                    Run(20);
                    // None of the five CarWay bools is set yet; after the next 20 frames at least
                    // one is.
                    Assert.DoesNotContain(new[] { 1, 2, 3, 4, 5 }, i => animator.GetBool("CarWay" + i));
                    Run(20);
                    Assert.Contains(new[] { 1, 2, 3, 4, 5 }, i => animator.GetBool("CarWay" + i));
                }
                finally
                {
                    Screen.width = width;
                    Screen.height = height;
                }
            }
        }

        [Fact]
        public void EventUtilsAndGameUtilsGiveWhatTheirWrapsPromise()
        {
            FrameLoop.Reset();
            StartHelper.StartScene();
            LuaManager lua = BoundLua();
            var button = new GameObject("Button").AddComponent<ButtonEx>();
            var toggle = new GameObject("Toggle").AddComponent<Toggle>();
            var trigger = new GameObject("Trigger").AddComponent<EventTrigger>();
            // The formula below reads {level} from this Data, giving 7 × 10 + 5 = 75.
            var level = new Data();
            level.Set("level", "7");
            Run(1);
            // onTrigger is kept in a global so Unhook can pass the same function to
            // RemoveListener.
            lua.RunCode(@"
                local G, E = VelbeRex.CYTERIA.GameUtils, VelbeRex.CYTERIA.EventUtils
                function Format(level)
                    return table.concat({ G.FormatNumber(999), G.FormatNumber(25000), G.FormatNumber(30000000), G.FormatFilesize(1536),
                        G.FormatDateAs('yyyy-MM-dd HH:mm', 90000, true), G.Base64Encode('VelbeRex'), G.Md5Encode('abc'),
                        ('%g'):format(TordeZo.Utils.CountFormula('{level} * 10 + 5', level)) }, ',')
                end
                function Hook(button, toggle, trigger)
                    heard = {}
                    onTrigger = function() heard[#heard + 1] = 'trigger' end
                    E.AddListener(trigger, UnityEngine.EventSystems.EventTriggerType.PointerClick, onTrigger)
                    E.AddClick(button, function() heard[#heard + 1] = 'click' end)
                    E.AddListener(button, UnityEngine.EventSystems.EventTriggerType.PointerDown, function() heard[#heard + 1] = 'down' end)
                    E.AddToggleChanged(toggle, function(on) heard[#heard + 1] = tostring(on) end)
                end
                function Unhook(button, trigger)
                    E.RemoveClick(button) E.RemoveAllListeners(button, UnityEngine.EventSystems.EventTriggerType.PointerDown)
                    E.RemoveListener(trigger, UnityEngine.EventSystems.EventTriggerType.PointerClick, onTrigger)
                end
                function Heard() return table.concat(heard, ' ') end", "WidgetTests");
            // Traced: 25000 gives 25K, 30000000 gives 30M, 1536 bytes is 1536 / 1024 = 1.5KB, and
            // 90000 s is one day and one hour past the epoch; the Base64 and MD5 entries are of
            // the literal inputs.
            Assert.Equal("999,25K,30M,1.5KB,1970-01-02 01:00,VmVsYmVSZXg=,900150983cd24fb0d6963f7d28e17f72,75", Lua(lua, "Format", level));

            lua.CallFunction(string.Empty, "Hook", false, button, toggle, trigger);
            // A click on the button fires its PointerDown listener before the click listener, so
            // "down" is logged ahead of "click".
            Assert.True(EventSystem.Click(button.gameObject));
            // Clicking the toggle turns it on, and the changed handler logs tostring(true).
            Assert.True(EventSystem.Click(toggle.gameObject));
            Assert.True(EventSystem.Click(trigger.gameObject));
            lua.CallFunction(string.Empty, "Unhook", false, button, trigger);
            // After Unhook, these clicks add nothing, so the log still holds only the four entries
            // from the first round.
            Assert.True(EventSystem.Click(button.gameObject));
            Assert.True(EventSystem.Click(trigger.gameObject));
            Assert.Equal("down click true trigger", Lua(lua, "Heard"));
        }

        [Fact]
        public void ScrollViewsShowTheProvidersItemsThroughReusedItemViews()
        {
            FrameLoop.Reset();
            using (new ViewFiles(("Lists", ListsView)))
            {
                StartHelper.StartScene();
                LuaManager lua = BoundLua();
                GameObject view = Open("Lists");
                Run(1);
                // Shown lists a Lua table's index=name pairs sorted by index, so the asserts
                // compare which data indices hold a live item view; note the flow's reclaim
                // callback is given (go, i) with no data.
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
                // Only as many item views as the viewport needs are made: six, for r0 to r5.
                Assert.Equal("0=r0 1=r1 2=r2 3=r3 4=r4 5=r5", Lua(lua, "Shown", "reused"));
                Assert.Equal(6, content.childCount);
                Assert.Equal(new Vector3(50f, -30f, 0f), reused.GetItemByDataIndex(1).transform.localPosition);

                // Scrolling to index 10 moves the content by 10 rows × 20 = 200 and reuses the
                // same six views for r10 to r15.
                lua.RunCode("list:ScrollTo(10)", "WidgetTests");
                Run(30);
                Assert.Equal("10=r10 11=r11 12=r12 13=r13 14=r14 15=r15", Lua(lua, "Shown", "reused"));
                Assert.Equal(6, content.childCount);
                Assert.Equal(200f, ((RectTransform)content).anchoredPosition.y, 3);

                // Traced on r0 to r19: Set puts 'changed' at 11, RemoveAt(10) shifts it to 10 and
                // r12 to 11, and Insert(12) puts 'new' at 12 with r13 after it.
                lua.RunCode("rows:Set(11, Row('changed')) rows:RemoveAt(10) rows:Insert(12, Row('new'))", "WidgetTests");
                Run(10);
                Assert.Equal("10=changed 11=r12 12=new 13=r13 14=r14 15=r15", Lua(lua, "Shown", "reused"));
                // Still 20 rows, so the content is 20 × 20 = 400 tall.
                Assert.Equal(400f, ((RectTransform)content).sizeDelta.y);

                int clicked = -1;
                ScrollViewReused.ScrollViewItem item = reused.GetItemByDataIndex(12);
                // Index is read at click time and gives the data index the view currently shows.
                EventUtils.AddClick(item.GetComponent<ButtonEx>(), () => clicked = item.Index);
                Assert.True(EventSystem.Click(item.gameObject));
                Assert.Equal(12, clicked);

                // Two items a line: a step on from line 2 (item 4) goes to line 3.
                reused.maxPerLine = 2;
                // Initialize re-lays the list out for the new per-line count and width.
                reused.forceChildWidth = 50;
                reused.Initialize();
                reused.ScrollTo(4);
                Run(30);
                reused.Scroll(1);
                Run(30);
                Assert.Equal(60f, ((RectTransform)content).anchoredPosition.y, 3);

                // The side paddings widen the list once, however often the count changes; the top
                // padding moves the first item down in either layout.
                reused.paddingLeft = 10f;
                reused.paddingTop = 10f;
                lua.RunCode("rows:Add(Row('a')) rows:Add(Row('b'))", "WidgetTests");
                Run(5);
                // The content is as wide as the left padding, 10, after two more rows are added.
                Assert.Equal(10f, ((RectTransform)content).sizeDelta.x);
                float top = reused.GetLocalPositionByIndex(0).y;
                reused.layout = ScrollViewReused.Layout.Horizontal;
                Assert.Equal(top, reused.GetLocalPositionByIndex(0).y);
                reused.layout = ScrollViewReused.Layout.Vertical;

                // The flow keeps its newest line at the bottom and the older ones above it.
                Transform lines = view.transform.Find("Flow/Content");
                Assert.Equal("0=m0 1=m1 2=m2", Lua(lua, "Shown", "flow"));
                // Lines are 100 apart; with three lines the newest, m2, is at 0 and the oldest,
                // m0, at 200.
                Assert.Equal(new[] { 200f, 100f, 0f }, Array.ConvertAll(new[] { 0, 1, 2 }, i => flow.GetItemByDataIndex(i).transform.localPosition.y));
                lua.RunCode("lines:Add(Row('m3'))", "WidgetTests");
                Run(30);
                // A fourth line pushes m0 out of view; three item views are reused and m3 takes y
                // 0.
                Assert.Equal("1=m1 2=m2 3=m3", Lua(lua, "Shown", "flow"));
                Assert.Equal(3, lines.childCount);
                Assert.Equal(0f, flow.GetItemByDataIndex(3).transform.localPosition.y);
                // Scrolling to the top brings m0 back at y 300, one line above m1's 200.
                view.transform.Find("Flow").GetComponent<ScrollRect>().verticalNormalizedPosition = 1f;
                Run(30);
                Assert.Equal("0=m0 1=m1 2=m2", Lua(lua, "Shown", "flow"));
                Assert.Equal(3, lines.childCount);
                Assert.Equal(300f, flow.GetItemByDataIndex(0).transform.localPosition.y);

                // A new item view is laid out by its own size.
                flow.itemPrefab = view.transform.Find("Flow/Small").gameObject;
                Run(30);
                // The Small text item sizes itself to its text, so the lines stand 14 apart
                // instead of 100.
                Assert.Equal(new[] { 28f, 14f, 0f }, Array.ConvertAll(new[] { 1, 2, 3 }, i => flow.GetItemByDataIndex(i).transform.localPosition.y));

                // A row queued before a list has a provider reaches one, and rows added through two
                // reads of the provider before the next frame are both kept.
                ScrollViewFlow queued = Open("Lists").GetComponentInChildren<ScrollViewFlow>(), read = Open("Lists").GetComponentInChildren<ScrollViewFlow>();
                queued.EnqueueData(new Data());
                read.dataProvider.Add(new Data());
                read.dataProvider.Add(new Data());
                Run(10);
                // The queued row reaches the list's provider once frames run.
                Assert.Equal(1, queued.dataProvider.Count);
                // Both rows added through two separate reads of dataProvider are still there after
                // the frames run.
                Assert.Equal(2, read.dataProvider.Count);
            }
        }
    }
}
