/*
 * Opens each popup through PopupManager, TooltipManager or a Lua call on a started scene, runs
 * frames, then checks the view its mediator built: the texts, the position and pivot, when it
 * closes, and which button runs which action. Views are found through UIManager by mediator name,
 * and each test destroys its mediator at the end so the next test opens a fresh one. Frame counts
 * are chosen against each popup's delays and durations, as the comments beside them give.
 */
using System.Linq;
using TordeZo;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using VelbeRex.CYTERIA;
using VelbeRex.CYTERIA.UI;
using Xunit;

namespace VelbeRex.Tests
{
    // Each popup opened from where the game opens it: PopupManager as the start-up, the hot update
    // and the sign-in call it, or the Lua call a panel makes.
    public class PopupTests
    {
        /// <summary>
        /// Runs a fixed number of frames whatever the state; tests pick counts long enough for an
        /// opening, closing or tween to finish.
        /// </summary>
        static void Run(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                FrameLoop.RunFrame();
            }
        }

        static Transform View(string mediator)
        {
            // The cast throws if the mediator under that name is not a ViewMediator.
            return ((ViewMediator)UIManager.Instance.GetMediator(mediator)).ViewObject.transform;
        }

        static string Text(Transform t, string path)
        {
            return t.Find(path).GetComponent<Text>().text;
        }

        static void Click(Transform t, string path)
        {
            // Asserts the click reached the object, then runs two frames so the panel can act and
            // close.
            Assert.True(EventSystem.Click(t.Find(path).gameObject));
            Run(2);
        }

        static LuaManager Lua(string code, params object[] args)
        {
            // Uses the Lua state bound as in WidgetTests, so PopupManager and the other wraps are
            // reachable; args are passed to the chunk as its ... values.
            LuaManager lua = WidgetTests.BoundLua();
            lua.RunCode<object>(code, args);
            return lua;
        }

        [Fact]
        public void AlertShowsItsTextsAndItsButtonRunsTheActionAndCloses()
        {
            StartHelper.StartScene("en");
            int updates = 0;
            // The action counts its calls; both the confirm and the close button below are
            // expected to run it.
            PopupManager.Instance.ShowAlert("Update", "Download 2 MB?", () => updates++);
            Run(5);
            Transform panel = View("AlertMediator").Find("Panel");
            Assert.True(panel.gameObject.activeInHierarchy);
            // With no button text given, the confirm button reads 'OK'.
            Assert.Equal(new[] { "Update", "Download 2 MB?", "OK" }, new[] { Text(panel, "Title"), Text(panel, "Message"), Text(panel, "BtnConfirm/Text") });
            Click(panel, "BtnConfirm");
            Assert.Equal(1, updates);
            Assert.False(panel.gameObject.activeInHierarchy);

            // A fourth argument replaces the button's text.
            PopupManager.Instance.ShowAlert("Update", "Again?", () => updates++, "Later");
            Run(5);
            panel = View("AlertMediator").Find("Panel");
            Assert.Equal("Later", Text(panel, "BtnConfirm/Text"));
            // BtnClose runs the same action as confirm, so updates reaches 2.
            Click(panel, "BtnClose");
            Assert.Equal(2, updates);
            Assert.False(panel.gameObject.activeInHierarchy);

            // An action that opens another alert: that alert shows.
            PopupManager.Instance.ShowAlert("Update", "Done", () => PopupManager.Instance.ShowAlert("Restart", "Restart now?"));
            Run(5);
            // Confirming runs the action, which opens a new alert on the same mediator while the
            // first is closing; three frames later the new message shows.
            Click(View("AlertMediator").Find("Panel"), "BtnConfirm");
            Run(3);
            Assert.Equal("Restart now?", Text(View("AlertMediator"), "Panel/Message"));
            Click(View("AlertMediator").Find("Panel"), "BtnConfirm");
            UIManager.Instance.DestroyMediator("AlertMediator");
        }

        [Fact]
        public void ConfirmAndCancelCallTheirOwnActions()
        {
            StartHelper.StartScene("en");
            LuaManager lua = Lua("answers = {}");
            // Confirm runs the first function, cancel and close the second, so the three buttons
            // in turn give yes, no, no.
            const string Show = "VelbeRex.CYTERIA.PopupManager.Instance:ShowConfirm('Quit', 'Leave the match?', function() table.insert(answers, 'yes') end, function() table.insert(answers, 'no') end)";
            foreach (string button in new[] { "BtnConfirm", "BtnCancel", "BtnClose" })
            {
                lua.RunCode<object>(Show);
                Run(5);
                Transform panel = View("ConfirmMediator").Find("Panel");
                Assert.Equal(new[] { "Quit", "Leave the match?", "OK", "Cancel" },
                    new[] { Text(panel, "Title"), Text(panel, "Message"), Text(panel, "BtnConfirm/Text"), Text(panel, "BtnCancel/Text") });
                Click(panel, button);
                Assert.False(panel.gameObject.activeInHierarchy);
            }
            Assert.Equal("yes,no,no", lua.RunCode<string>("return table.concat(answers, ',')"));
            UIManager.Instance.DestroyMediator("ConfirmMediator");
        }

        [Fact]
        public void HelpShowsItsTextsOrThoseOfItsModuleAndItsButtonCloses()
        {
            StartHelper.StartScene("en");
            LuaManager lua = Lua("");
            // With a title and a text the help shows them as given; with a module name alone it
            // shows that module's own title and text, here 'About Home'.
            foreach (var (show, title, content) in new[] {
                ("'Transfers', 'Bid before the window closes'", "Transfers", "Bid before the window closes"),
                ("'Home'", "About Home", "Home shows the server you play on; Quit takes you back to the login.") })
            {
                lua.RunCode<object>("VelbeRex.CYTERIA.PopupManager.Instance:ShowHelp(" + show + ")");
                Run(5);
                // The help is a Lua mediator, named after its prefab path.
                Transform panel = View("LuaMediator@UI/Popup/HelpPanel").Find("Panel");
                Assert.Equal(new[] { title, content }, new[] { Text(panel, "Title"), Text(panel, "Content") });
                Click(panel, "BtnClose");
                Assert.False(panel.gameObject.activeInHierarchy);
            }
            UIManager.Instance.DestroyMediator("LuaMediator@UI/Popup/HelpPanel");
        }

        [Fact]
        public void ToastShowsItsMessageAndClosesAfterItsDelay()
        {
            StartHelper.StartScene("en");
            // The third argument is how long the toast stays; the second is null.
            PopupManager.Instance.ShowToast("Login failed", null, 4f);
            Run(5);
            Transform view = View("ToastMediator");
            Assert.Equal("Login failed", Text(view, "Panel/Message"));
            Run(110);   // 3.8 s
            Assert.True(view.gameObject.activeInHierarchy);
            // Ten more frames pass the 4 s mark, so the toast has closed by itself.
            Run(10);
            Assert.False(view.gameObject.activeInHierarchy);
            UIManager.Instance.DestroyMediator("ToastMediator");
            ResourceManager.Instance.ClearCache();     // the toast's view goes with the next reset
        }

        [Fact]
        public void LoadingShowsUnderItsIdAndOnlyThatIdClosesIt()
        {
            StartHelper.StartScene("en");
            const string Name = "LoadingMediator@Built-In/UI/Popup/LoadingPanel";
            // The id ties this loading to the sign-in; only CloseLoading with the same id closes
            // it.
            PopupManager.Instance.ShowLoading("Signing in...", id: "LoginGameLoading");
            Run(40);    // after its 1 s delay
            Transform view = View(Name);
            Assert.True(view.gameObject.activeInHierarchy);
            Assert.Equal("Signing in...", Text(view, "Panel/ProgressBar/SubLabel"));
            // Neither another id nor null closes a loading shown under an id.
            PopupManager.Instance.CloseLoading("Other");
            PopupManager.Instance.CloseLoading(null);
            Run(2);
            Assert.True(view.gameObject.activeInHierarchy);
            PopupManager.Instance.CloseLoading("LoginGameLoading");
            Run(2);
            Assert.False(view.gameObject.activeInHierarchy);

            // The start-up's loading, without an id, shows after the sign-in's closed.
            PopupManager.Instance.ShowLoading("Loading...", null, false, 0.5f);
            Run(25);
            Assert.Equal("Loading...", Text(View(Name), "Panel/ProgressBar/SubLabel"));
            // A loading shown without an id is closed by null.
            PopupManager.Instance.CloseLoading(null);
            Run(2);
            // After this close the mediator holds no view object at all.
            Assert.Null(((ViewMediator)UIManager.Instance.GetMediator(Name)).ViewObject);
            UIManager.Instance.DestroyMediator(Name);
        }

        [Fact]
        public void ProgressUnitsDriveTheBarAndTextToCompletion()
        {
            StartHelper.StartScene("en");
            var unit = new ProgressUnit();
            // The bar shows value over maxValue: 50 of 200 gives 0.25 and '25%'.
            unit.ProgressInfo.maxValue = 200;
            PopupManager.Instance.ShowProgress("Updating game resources", unit);
            Run(5);
            Transform bar = View("ProgressMediator@Built-In/UI/Popup/ProgressPanel").Find("Panel/ProgressBar");
            unit.ProgressInfo.value = 50;
            Run(5);
            Assert.Equal(0.25f, bar.GetComponent<Slider>().value);
            Assert.Equal("25%", Text(bar, "Label"));
            Assert.Equal("Updating game resources", Text(bar, "SubLabel"));
            unit.ProgressInfo.value = 200;
            // At the max the bar reaches 1 and '100%', and the popup closes by itself.
            Run(6);
            Assert.Equal(1f, bar.GetComponent<Slider>().value);
            Assert.Equal("100%", Text(bar, "Label"));
            Assert.False(bar.gameObject.activeInHierarchy);     // closed on completion

            // Shown and closed under an id, then shown under another.
            PopupManager.Instance.ShowProgress("Unpacking", null, false, 0f, "Unpack");
            Run(2);
            PopupManager.Instance.CloseProgress("Unpack");
            Run(2);
            PopupManager.Instance.ShowProgress("Updating game resources", null, false, 0f, "Update");
            Run(5);
            Assert.Equal("Updating game resources", Text(View("ProgressMediator@Built-In/UI/Popup/ProgressPanel"), "Panel/ProgressBar/SubLabel"));
            PopupManager.Instance.CloseProgress("Update");
            UIManager.Instance.DestroyMediator("ProgressMediator@Built-In/UI/Popup/ProgressPanel");
        }

        [Fact]
        public void MaskShowsAndHidesWithItsColour()
        {
            StartHelper.StartScene("en");
            // The first argument is how long the mask stays and the second picks its colour: true
            // gives opaque white, false fully transparent white.
            LuaManager lua = Lua("VelbeRex.CYTERIA.PopupManager.Instance:ShowMask(0.5, true)");
            Run(5);
            Transform view = View("MaskMediator");
            Assert.Equal(Color.white, view.Find("RectBg").GetComponent<Image>().color);
            Run(15);    // 0.6 s: closed by itself
            Assert.False(view.gameObject.activeInHierarchy);

            // Five seconds outlasts the frames run here, so CloseMask is what hides this one.
            lua.RunCode<object>("VelbeRex.CYTERIA.PopupManager.Instance:ShowMask(5, false)");
            Run(5);
            Assert.Equal(new Color(1f, 1f, 1f, 0f), View("MaskMediator").Find("RectBg").GetComponent<Image>().color);
            lua.RunCode<object>("VelbeRex.CYTERIA.PopupManager.Instance:CloseMask()");
            Run(2);
            Assert.False(view.gameObject.activeInHierarchy);
            UIManager.Instance.DestroyMediator("MaskMediator");
        }

        [Fact]
        public void NumberSelectorKeepsItsNumberWithinItsRangeAndHandsItOn()
        {
            StartHelper.StartScene("en");
            LuaManager lua = Lua("picked, short = 0, 0");
            // The callback, then a start of 5, a min of 1 and a max of 20.
            lua.RunCode<object>("VelbeRex.CYTERIA.PopupManager.Instance:ShowNumberSelector(function(n) picked = n end, 5, 1, 20)");
            Run(5);
            Transform panel = View("NumberSelectorMediator").Find("Panel");
            var input = panel.Find("InputNumber").GetComponent<InputField>();
            var slider = panel.Find("SliderNumber").GetComponent<Slider>();
            Assert.Equal("How many?", Text(panel, "Title"));
            Assert.Equal("5", input.text);
            // Add takes it to 6, and reducing twice to 4.
            Click(panel, "BtnAdd");
            Click(panel, "BtnReduce");
            Click(panel, "BtnReduce");
            Assert.Equal("4", input.text);
            // Typed numbers are clamped when editing ends: 50 becomes the max 20, 0 the min 1, and
            // 7 stays.
            foreach (var typed in new[] { ("50", "20"), ("0", "1"), ("7", "7") })
            {
                input.text = typed.Item1;
                input.onEndEdit.Invoke(input.text);
                Assert.Equal(typed.Item2, input.text);
            }
            // Moving the slider writes its value into the input.
            slider.value = 9;
            Assert.Equal("9", input.text);

            // Held, plus repeats after 0.3 s, faster the longer it is held, and stops at the max.
            GameObject add = panel.Find("BtnAdd").gameObject;
            Assert.True(EventSystem.PointerDown(add));
            Run(24);
            EventSystem.PointerUp(add);
            int held = int.Parse(input.text);
            // Held for 24 frames from 9: one step on press, then repeats after 0.3 s at growing
            // speed, so it lands between 12 and 16.
            Assert.InRange(held, 12, 16);
            Run(10);
            // The slider follows the held value as well.
            Assert.Equal(held, (int)slider.value);
            EventSystem.PointerDown(add);
            // Held long enough, Add stops at the max 20 and turns non-interactive.
            Run(90);
            EventSystem.PointerUp(add);
            Assert.Equal("20", input.text);
            Assert.False(add.GetComponent<ButtonEx>().interactable);
            GameObject reduce = panel.Find("BtnReduce").gameObject;
            EventSystem.PointerDown(reduce);
            Run(90);
            EventSystem.PointerUp(reduce);
            // Reduce held as long goes down to the min 1.
            Assert.Equal("1", input.text);
            Click(panel, "BtnConfirm");
            // Confirm hands the number to the callback and closes the panel.
            Assert.Equal(1, lua.RunCode<int>("return picked"));
            Assert.False(panel.gameObject.activeInHierarchy);

            // With a cost the priced confirm shows the total.
            lua.RunCode<object>("VelbeRex.CYTERIA.PopupManager.Instance:ShowNumberSelector(function(n) picked = n end, 2, 1, 10, nil, 'Buy', 'Gold', 50)");
            Run(5);
            // With 'Buy', 'Gold' and 50 after a nil, the plain confirm hides and BtnConfirmCost
            // shows the total: 2 × 50 = 100, and 3 × 50 = 150 after Add.
            Assert.False(panel.Find("BtnConfirm").gameObject.activeSelf);
            Assert.Equal("Buy", Text(panel, "Title"));
            Assert.Equal("100", Text(panel, "BtnConfirmCost/LabelMoney/Text"));
            Click(panel, "BtnAdd");
            Assert.Equal("150", Text(panel, "BtnConfirmCost/LabelMoney/Text"));
            Click(panel, "BtnConfirmCost");
            Assert.Equal(3, lua.RunCode<int>("return picked"));

            // Nothing affordable: the priced confirm calls the not-enough callback instead.
            lua.RunCode<object>("VelbeRex.CYTERIA.PopupManager.Instance:ShowNumberSelector(function(n) picked = n end, 1, 1, 0, nil, nil, 'Gold', 50, function() short = short + 1 end)");
            Run(5);
            // A max of 0 leaves nothing to buy, so the priced confirm runs the not-enough
            // callback: picked stays 3, short becomes 1, and the panel closes.
            Click(panel, "BtnConfirmCost");
            Assert.Equal("3,1", lua.RunCode<string>("return picked .. ',' .. short"));
            Assert.False(panel.gameObject.activeInHierarchy);

            // Opened again with a new mediator, held Add still repeats.
            UIManager.Instance.DestroyMediator("NumberSelectorMediator");
            // A new mediator must set up the held repeat again: 24 frames from 5 land between 8
            // and 12.
            lua.RunCode<object>("VelbeRex.CYTERIA.PopupManager.Instance:ShowNumberSelector(function(n) picked = n end, 5, 1, 20)");
            Run(5);
            panel = View("NumberSelectorMediator").Find("Panel");
            EventSystem.PointerDown(panel.Find("BtnAdd").gameObject);
            Run(24);
            EventSystem.PointerUp(panel.Find("BtnAdd").gameObject);
            Assert.InRange(int.Parse(panel.Find("InputNumber").GetComponent<InputField>().text), 8, 12);
            Click(panel, "BtnClose");
            UIManager.Instance.DestroyMediator("NumberSelectorMediator");
        }

        // A button on the screen at (200, 360), 100 wide and high, as a panel's.
        static GameObject Target()
        {
            var target = new GameObject("Target");
            target.AddComponent<Image>();
            target.AddComponent<ButtonEx>();
            target.transform.SetParent(GameObject.Find(FrameworkConst.UIRootName).transform);
            // Its bottom edge is then at y 310 and its right edge at x 250, where the menu and
            // tooltip tests expect their panels.
            target.transform.position = new Vector3(200f, 360f);
            return target;
        }

        [Fact]
        public void MenuShowsItsItemsBesideTheTargetAndEachCallsItsAction()
        {
            StartHelper.StartScene("en");
            // Builds three items, each a Data with a text and a Lua callback that records its
            // name, and turns them into the list ShowMenu takes.
            LuaManager lua = Lua(@"chosen = {}
                local items = TordeZo.Data.New()
                for i, name in ipairs({ 'Profile', 'Add friend', 'Block' }) do
                    local item = TordeZo.Data.New()
                    item:Set('text', name)
                    item:Set('callback', function() table.insert(chosen, name) end)
                    items:Set(tostring(i), item)
                end
                menuItems = items:ToDataList()", Target());
            // Picks are zero-based indexes into the shown items, so 1 and 2 choose 'Add friend'
            // and 'Block'.
            foreach (int pick in new[] { 1, 2 })
            {
                lua.RunCode<object>("VelbeRex.CYTERIA.PopupManager.Instance:ShowMenu(..., menuItems, 300, 'Bottom')", GameObject.Find("Target"));
                Run(5);
                var panel = (RectTransform)View("MenuMediator").Find("Panel");
                Transform menu = panel.Find("Menu");
                // Inactive children are left out, so only the shown items are compared.
                Transform[] items = Enumerable.Range(0, menu.childCount).Select(menu.GetChild).Where(t => t.gameObject.activeSelf).ToArray();
                Assert.Equal(new[] { "Profile", "Add friend", "Block" }, items.Select(t => t.GetComponentInChildren<Text>().text));
                // 'Bottom' puts the panel's top centre, pivot (0.5, 1), on the target's bottom
                // edge: 360 - 50 = 310.
                Assert.Equal(new Vector3(200f, 310f), panel.position);     // under the target
                Assert.Equal(new Vector2(0.5f, 1f), panel.pivot);
                Assert.Equal(300f, panel.rect.height);     // three items high
                Assert.True(EventSystem.Click(items[pick].gameObject));
                Run(2);
                Assert.False(panel.gameObject.activeInHierarchy);
            }
            Assert.Equal("Add friend,Block", lua.RunCode<string>("return table.concat(chosen, ',')"));
            UIManager.Instance.DestroyMediator("MenuMediator");
        }

        [Fact]
        public void NoticeScrollsAndClosedByTheUserStaysAwayForItsCoolDown()
        {
            StartHelper.StartScene("en");
            // Shown after its delay, the notice scrolls its text to the left.
            LuaManager lua = Lua("VelbeRex.CYTERIA.PopupManager.Instance:ShowNotice('Server maintenance at 8')");
            Run(20);    // after its 0.5 s delay
            Transform view = View("NoticeMediator");
            Transform text = view.Find("Panel/Message/Text");
            Assert.Equal("Server maintenance at 8", text.GetComponent<Text>().text);
            float x = text.localPosition.x;
            Run(30);
            Assert.InRange(x - text.localPosition.x, 100f, 140f);     // 120 a second
            // Runs until the scroll ends and the notice closes, at most 300 frames; the text then
            // stops at x -400.
            for (int i = 0; i < 300 && view.gameObject.activeInHierarchy; i++) FrameLoop.RunFrame();
            Assert.False(view.gameObject.activeInHierarchy);
            Assert.Equal(-400f, text.localPosition.x, 1);

            lua.RunCode<object>("VelbeRex.CYTERIA.PopupManager.Instance:ShowNotice('Cup final tonight')");
            Run(20);
            // Closing it by hand starts the cool-down, so a new notice before closeCd has passed
            // does not show.
            Click(View("NoticeMediator"), "Panel/BtnClose");
            lua.RunCode<object>("VelbeRex.CYTERIA.PopupManager.Instance:ShowNotice('New season')");
            Run(20);
            Assert.False(view.gameObject.activeInHierarchy);
            try
            {
                // Moving the server time past closeCd lets a notice show again; the finally block
                // puts the time back for the other tests.
                App.SetServerTime(Utils.CurrentTime() + NoticeMediator.closeCd + 1);
                lua.RunCode<object>("VelbeRex.CYTERIA.PopupManager.Instance:ShowNotice('Transfers open')");
                Run(20);
                Assert.StartsWith("Transfers open", Text(View("NoticeMediator"), "Panel/Message/Text"));
            }
            finally
            {
                App.SetServerTime(Utils.CurrentTime());
            }
            UIManager.Instance.DestroyMediator("NoticeMediator");
        }

        [Fact]
        public void TipsShowAtTheirPlaceAnimateAndReturnToThePool()
        {
            StartHelper.StartScene("en");
            LuaManager lua = Lua("VelbeRex.CYTERIA.PopupManager.Instance:ShowTips('Saved')");
            Run(3);
            lua.RunCode<object>("VelbeRex.CYTERIA.PopupManager.Instance:ShowTips('Level up')");
            Run(10);
            // tipsLabelList holds the shown tips, oldest first.
            RectTransform first = TipsLabel.tipsLabelList[0].rectTransform, second = TipsLabel.tipsLabelList[1].rectTransform;
            Assert.Equal("Saved", first.GetComponentInChildren<Text>().text);
            Assert.Same(ViewMediator.GetContainer(3).transform, second.parent);
            // A new tip pushes the older one up by 50.
            Assert.Equal(new Vector3(0f, 50f), first.localPosition);    // moved up above the newer one
            Assert.Equal(new Vector3(0f, 0f), second.localPosition);
            Run(60);    // 2.3 s: fading out, growing
            var group = second.GetComponent<CanvasGroup>();
            Assert.InRange(group.alpha, 0.01f, 0.99f);
            Assert.True(second.localScale.x > 1f);
            Run(15);
            // A faded tip leaves the list, and its object goes back to the pool inactive.
            Assert.Empty(TipsLabel.tipsLabelList);
            Assert.False(second.gameObject.activeInHierarchy);
            lua.RunCode<object>("VelbeRex.CYTERIA.PopupManager.Instance:ShowTips('Again')");
            Run(2);
            // The new tip reuses one of the two pooled objects.
            Assert.Contains(TipsLabel.tipsLabelList[0].rectTransform, new[] { first, second });     // from the pool
            Run(80);

            // Two more than six while fading: the oldest two go at once, their tweens with them,
            // so the eighth, on the first's pooled object, starts at its own scale.
            lua.RunCode<object>("for i = 1, 6 do VelbeRex.CYTERIA.PopupManager.Instance:ShowTips('Tip ' .. i) end");
            Run(70);
            lua.RunCode<object>("VelbeRex.CYTERIA.PopupManager.Instance:ShowTips('Tip 7') VelbeRex.CYTERIA.PopupManager.Instance:ShowTips('Tip 8')");
            Run(1);
            // Six shown plus two make eight; with the oldest two gone the eighth sits at index 5,
            // on the first's pooled object, at scale 1.
            Assert.Equal(1f, TipsLabel.tipsLabelList[5].rectTransform.localScale.x);
            Run(80);
        }

        [Fact]
        public void TooltipOpensBesideItsTargetOnPressAndClosesOnRelease()
        {
            StartHelper.StartScene("en");
            GameObject target = Target();
            // Registers the button's tooltip with its text, 'Hold', a width of 400 and the side
            // 'Right'; the button is passed as the chunk's ... value.
            Lua("VelbeRex.CYTERIA.TooltipManager.Instance:Register(..., 'Stamina refills over time', 'Hold', 400, 'Right')", target.GetComponent<ButtonEx>());
            Assert.True(EventSystem.PointerDown(target));
            Run(5);
            Transform view = View("TooltipMediator");
            var panel = (RectTransform)view.Find("Panel");
            Assert.Equal("Stamina refills over time", Text(panel, "Message/Text"));
            // 'Right' puts the panel's left middle, pivot (0, 0.5), on the target's right edge:
            // 200 + 50 = 250, at y 360.
            Assert.Equal(new Vector3(250f, 360f), panel.position);     // its left edge on the target's right
            Assert.Equal(new Vector2(0f, 0.5f), panel.pivot);
            Assert.Equal(400f, panel.sizeDelta.x);
            // Releasing the press closes the tooltip.
            EventSystem.PointerUp(target);
            Run(2);
            Assert.False(view.gameObject.activeInHierarchy);
            UIManager.Instance.DestroyMediator("TooltipMediator");
        }
    }
}
