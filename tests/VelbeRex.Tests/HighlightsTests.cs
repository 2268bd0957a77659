using System.Collections.Generic;
using System.Linq;
using LuaInterface;
using TordeZo;
using UnityEngine;
using VelbeRex.CYTERIA;
using VelbeRex.CYTERIA.Highlights;
using VelbeRex.CYTERIA.Highlights.Ai;
using VelbeRex.CYTERIA.Highlights.Core.Ai;
using VelbeRex.CYTERIA.Highlights.Core.Object;
using VelbeRex.CYTERIA.Highlights.Core.Utils;
using VelbeRex.CYTERIA.Highlights.Object;
using VelbeRex.CYTERIA.Highlights.Utils;
using VelbeRex.CYTERIA.Highlights.Waypoint;
using Xunit;

namespace VelbeRex.Tests
{
    public class HighlightsTests
    {
        // What a match panel does: builds the stage, hands over the teams (both in red: the
        // defence wears its second kit), then plays the shot (an unknown template first, before any
        // circuit) and waits for the ball's circuit to end. An earlier panel closed (the stage
        // destroyed) once its teams had come.
        private const string Panel = @"
            MatchPanel = { ended = 0 }
            local function player(id, pos, number, name)
                local p = TordeZo.Data.New()
                p:Set('playerId', id) p:Set('position', pos) p:Set('number', number) p:Set('name', name)
                return p
            end
            function MatchPanel.Closed(panel)
                local stage = TordeZo.Singleton_VelbeRex_CYTERIA_MatchStage.Instance
                stage:Initialize()
                local none = TordeZo.Data.New():ToDataList()
                stage:InitMatchData(panel, TordeZo.Data.New(), none, none, function() stage:Destroy() end)
            end
            function MatchPanel.Show(panel)
                local stage = TordeZo.Singleton_VelbeRex_CYTERIA_MatchStage.Instance
                stage:Initialize()
                local init, atk, def = TordeZo.Data.New(), TordeZo.Data.New(), TordeZo.Data.New()
                init:Set('atkSkin', 1) init:Set('defSkin', 1)
                atk:Set('9', player('p9', 9, 9, 'Vega')) atk:Set('7', player('p7', 7, 11, 'Lind'))
                def:Set('1', player('p1', 1, 1, 'Okafor')) def:Set('4', player('p4', 4, 4, 'Brandt'))
                local shot = TordeZo.Data.New()
                shot:Set('tpl', '1') shot:Set('side', 0) shot:Set('time', 30) shot:Set('secondActionId', 0)
                shot:Set('firstAtkPlayerPositions', '9')
                local unknown = TordeZo.Data.New()
                unknown:Set('tpl', '0')
                stage:InitMatchData(panel, init, atk:ToDataList(), def:ToDataList(), function()
                    stage.mainTracker:AddListener('OnComplete', function(e) MatchPanel.ended = MatchPanel.ended + 1 end)
                    stage:PlayEvent(unknown)
                    stage:PlayEvent(shot)
                end)
            end";

        [Fact]
        public void APanelPlaysAShotThroughLuaAlongTheTemplatesCircuits()
        {
            StartHelper.ForgetUnfinished();
            Application.targetFrameRate = -1;       // the engine's default: no start-up here set one
            Assert.NotNull(EventManager.Instance);  // as at start-up: events reach listeners in its Update
            ResourceManager.Instance.ClearCache();  // the assets of earlier tests went with the reset
            StartHelper.Parse(Resources.Load<TextAsset>("Config/GameSheets.en.json").text, App.LoadGameSheets);
            LanguageManager.Instance.Strings = new Data();
            LanguageManager.Instance.Strings.Set("match.playername", "{0} {1}");
            Object.Instantiate(Resources.Load<GameObject>("Match/MatchScene"));
            var uiPanel = new GameObject("MatchPanel");
            using (var state = new LuaState())
            {
                StartHelper.Bind(state);
                state.DoString(Panel);
                state.GetFunction("MatchPanel.Closed").Call(uiPanel);
                for (int i = 0; i < 30; i++) FrameLoop.RunFrame();
                Assert.Null(MatchStage.Instance.mainTracker);
                state.GetFunction("MatchPanel.Show").Call(uiPanel);

                // Something the player drags on the stage, within the camera's zoom.
                var dragged = new GameObject("Dragged").AddComponent<FollowTarget>();
                dragged.cameraController = MatchStage.Instance.cameraController;

                Transform stage = GameObject.Find("Stage").transform, ball = stage.Find("Objects/Ball");
                Transform camera = stage.Find("Camera");
                var ballPath = new List<Vector3>();
                var cameraPath = new List<Vector3>();
                var goalStates = new List<string>();
                var strikerStates = new List<string>();
                for (int i = 0; i < 150; i++)
                {
                    if (i == 60)
                    {
                        // A mouse press: the dragged object starts from where the game moved it.
                        dragged.transform.localPosition = new Vector3(5, 5, 0);
                        Input.PressKey(KeyCode.Mouse0);
                    }
                    FrameLoop.RunFrame();
                    ballPath.Add(ball.position);
                    cameraPath.Add(camera.position);
                    goalStates.Add(Action(stage.Find("Objects/Goal1")));
                    Transform striker = Children(stage.Find("Objects/PlayersAtk")).FirstOrDefault(t => t.GetComponent<Player>().position.z > 30);
                    strikerStates.Add(striker != null ? Action(striker) : null);
                }

                // The teams: one copy of MatchPlayerItem a player, its label on the panel.
                Transform[] atk = Children(stage.Find("Objects/PlayersAtk"));
                Transform[] def = Children(stage.Find("Objects/PlayersDef"));
                Assert.Equal(2, atk.Length);
                Assert.Equal(2, def.Length);
                Assert.Equal(4, uiPanel.transform.childCount);
                Assert.Equal(new[] { "RedHome", "FaceWhite" }, atk[0].GetComponentInChildren<SkinnedMeshRenderer>().materials.Select(m => m.name));
                Assert.Equal(new[] { "GkGreen", "FaceGKWhite" }, def[0].GetComponentInChildren<SkinnedMeshRenderer>().materials.Select(m => m.name));
                Assert.Equal(new[] { "RedAway", "FaceWhite" }, def[1].GetComponentInChildren<SkinnedMeshRenderer>().materials.Select(m => m.name));

                // Each player ends where its circuit ends: the striker (queued for event 1), the
                // winger (by short name), the goalkeeper; the centre back has no circuit.
                AssertNear(new Vector3(4, 0, 40), atk[0].position);
                AssertNear(new Vector3(-8, 0, 40), atk[1].position);
                AssertNear(new Vector3(-2, 0, 48), def[0].position);
                AssertNear(Vector3.zero, def[1].position);
                Assert.Contains("ShootRight", strikerStates);
                Assert.Equal("GkDiveLeft", Action(def[0]));

                // The ball ran its circuit from the first waypoint (taken from the tracker the frame
                // after) through the second into the goal.
                AssertNear(new Vector3(0, 0.1f, 30), ballPath[1]);
                Assert.True(ballPath.Min(p => Vector3.Distance(p, new Vector3(4, 0.1f, 38))) < 0.5f);
                AssertNear(new Vector3(1, 1, 50), ballPath.Last());
                for (int i = 1; i < ballPath.Count; i++) Assert.True(ballPath[i].z >= ballPath[i - 1].z);

                // The goal stays and shakes its net; the other goal is still.
                Assert.Contains("NetShake", goalStates);
                Assert.Equal("Idle", goalStates.Last());
                AssertNear(new Vector3(0, 0, 50), stage.Find("Objects/Goal1").position);
                Assert.Null(Action(stage.Find("Objects/Goal2")));

                // The camera follows the ball at its distance and pitch (it moves before the ball in
                // a frame, so it is where the ball was the frame before).
                Vector3 behind = Quaternion.Euler(35, 0, 0) * new Vector3(0, 0, -30);
                for (int i = 1; i < ballPath.Count; i++) AssertNear(ballPath[i - 1] + behind, cameraPath[i]);

                // Each label sits over its player on the screen.
                foreach (Transform player in atk.Concat(def))
                {
                    Vector3 screen = camera.GetComponent<Camera>().WorldToScreenPoint(player.position);
                    AssertNear(new Vector3(screen.x, screen.y + 40, 0), player.GetComponent<UIFollow>().rectTransform.position);
                }
                Assert.Equal("9 Vega", atk[0].GetComponent<UIFollow>().rectTransform.GetComponent<UnityEngine.UI.Text>().text);

                // The play ended once, and the panel heard it.
                state.DoString("assert(MatchPanel.ended == 1, 'ended ' .. MatchPanel.ended)");
                Assert.False(MatchStage.Instance.mainTracker.isPlaying);
                AssertNear(new Vector3(5, 5, 0), dragged.transform.localPosition);

                // A slow-motion replay: the game's time scale eases towards the camera's.
                MatchStage.Instance.cameraController.timeScale = 0.5f;
                for (int i = 0; i < 30; i++) FrameLoop.RunFrame();
                Assert.InRange(Time.timeScale, 0.55f, 0.95f);

                // Another scene made active hides the stage; back in the match's, it shows again.
                UnityEngine.SceneManagement.SceneManager.LoadScene("Lobby", UnityEngine.SceneManagement.LoadSceneMode.Additive);
                SceneUtils.LoadScene("Scenes/Lobby");
                Assert.False(stage.gameObject.activeSelf);
                SceneUtils.LoadScene("Scenes/Start");
                Assert.True(stage.gameObject.activeSelf);
            }
        }

        [Fact]
        public void ACircuitTimesItsWaypointsAndGivesThePointsAlongItsRoute()
        {
            FrameLoop.Reset();
            WaypointCircuit circuit = Circuit(false, new Vector3(0, 0, 0), new Vector3(0, 0, 10), new Vector3(10, 0, 10));
            circuit.waypoints[0].duration = 2;
            circuit.waypoints[1].lockType = WaypointItem.LockTypes.LockSpeed;
            circuit.waypoints[1].velocity = 5;
            circuit.SetDirty();

            Assert.Equal(new[] { 0f, 2f, 4f }, circuit.waypoints.Select(w => w.enterTime));
            Assert.Equal(new[] { 5f, 5f }, circuit.waypoints.Take(2).Select(w => w.velocity));
            Assert.Equal(new[] { 0f, 1f, 2f, 3f, 4f }, circuit.routes.Select(r => r.enterTime));
            Assert.Equal(new[] { 0, 0, 1, 1, 2 }, circuit.routes.Select(r => r.pointIndex));
            AssertNear(new Vector3(0, 0, 5), circuit.routes[1].position);
            AssertNear(new Vector3(5, 0, 10), circuit.routes[3].position);
            Assert.Equal(4f, circuit.GetRouteEnterTime());
            Assert.Equal(new[] { -1, 0, 2, 3, 4 }, new[] { -1f, 0.5f, 2.5f, 3.9f, 9f }.Select(circuit.FindRouteIndexByTime));
            Assert.Equal(1, circuit.GetRoutePointIndex(15f));
            Assert.Equal(20f, circuit.totalDistance);
            AssertNear(new Vector3(0, 0, 0), circuit.GetPointPosition(-3));
            AssertNear(new Vector3(10, 0, 10), circuit.GetPointPosition(9));

            // Smoothed: on the Catmull-Rom curve, through the waypoints; an accelerating segment
            // takes longer over its first half and the whole segment in its duration.
            circuit.smoothRoute = true;
            circuit.waypoints[0].acceleration = 20;
            circuit.SetDirty();
            AssertNear(MathUtils.CatmullRom(Vector3.zero, Vector3.zero, new Vector3(0, 0, 10), new Vector3(10, 0, 10), 0.5f), circuit.routes[1].position);
            AssertNear(new Vector3(0, 0, 10), circuit.routes[2].position);
            Assert.Equal(MathUtils.GetTimeByVelocityAndDistance(5, 20, 5, 10), circuit.routes[1].enterTime);
            Assert.True(circuit.routes[1].enterTime > 1f);
            Assert.Equal(2f, circuit.routes[2].enterTime, 4);
        }

        [Fact]
        public void MathUtilsKeepsTheSignInModfAndPassesThroughTheMiddlePoints()
        {
            Assert.Equal(1f, MathUtils.Modf(7, 3), 4);
            Assert.Equal(-1f, MathUtils.Modf(-7, 3), 4);
            Assert.Equal(1.5f, MathUtils.Modf(5.5f, 2), 4);
            Vector3 p0 = new Vector3(-1, 0, 0), p1 = Vector3.zero, p2 = new Vector3(1, 2, 0), p3 = new Vector3(2, 2, 0);
            AssertNear(p1, MathUtils.CatmullRom(p0, p1, p2, p3, 0));
            AssertNear(p2, MathUtils.CatmullRom(p0, p1, p2, p3, 1));
            AssertNear(new Vector3(0.5f, 0, 0), MathUtils.CatmullRom(new Vector3(-1, 0, 0), p1, new Vector3(1, 0, 0), new Vector3(2, 0, 0), 0.5f));
            Assert.Equal(1f, MathUtils.GetTimeByVelocityAndDistance(10, 20, 10, 10), 4);
            Assert.Equal(0f, MathUtils.GetTimeByVelocityAndDistance(10, 0, 10, 10));
        }

        [Fact]
        public void ATrackerHandsItsTargetToTheControllerAndEndsWithTheCircuit()
        {
            FrameLoop.Reset();
            Assert.NotNull(EventManager.Instance);
            WaypointRoot.instance = new GameObject("Root").AddComponent<WaypointRoot>();
            WaypointCircuit circuit = Circuit(false, new Vector3(0, 0, 0), new Vector3(0, 0, 10), new Vector3(10, 0, 10));
            var go = new GameObject("Ball");
            go.AddComponent<BallAiController>();
            var tracker = go.AddComponent<WaypointTracker>();
            int ended = 0;
            tracker.AddListener(WaypointTracker.Events.OnComplete, e => ended++);
            tracker.SetCircuit(circuit);
            tracker.SetStartTime(0);

            // Frames of 0.25 s over routes at 0, 0.5, 1, 1.5 and 2 s.
            var expected = new[] { new Vector3(0, 0, 0), new Vector3(0, 0, 5), new Vector3(0, 0, 7.5f), new Vector3(0, 0, 10),
                new Vector3(2.5f, 0, 10), new Vector3(5, 0, 10), new Vector3(7.5f, 0, 10), new Vector3(10, 0, 10), new Vector3(10, 0, 10) };
            for (int i = 0; i < expected.Length; i++)
            {
                FrameLoop.RunFrame(0.25f);
                AssertNear(expected[i], tracker.aiTarget.position);
                Assert.True(ended == 0 || i == expected.Length - 1);
            }
            Assert.False(tracker.isPlaying);
            FrameLoop.RunFrame(0.25f);      // the controller, and the event queue, a frame behind
            AssertNear(new Vector3(10, 0, 10), go.transform.position);
            Assert.Equal(1, ended);

            // A copy, its circuit set as in the inspector, tells CompleteEvent near the end.
            var copy = Object.Instantiate(tracker);
            double completeAt = -1;
            copy.AddListener(WaypointTracker.Events.OnCompleteEvent, e => completeAt = copy.nowTime);
            for (int i = 0; i < 10; i++) FrameLoop.RunFrame(0.25f);
            Assert.Equal(0.75, completeAt);     // on the way to the last waypoint: the last but one
        }

        [Fact]
        public void AControllerAppliesItsTargetToThePlayerAndItsAnimator()
        {
            FrameLoop.Reset();
            var go = new GameObject("Player");
            var controller = go.AddComponent<PlayerAiController>();
            var animator = go.GetComponent<Animator>();
            var target = new AiTarget { position = new Vector3(3, 0, 4) };
            target.SetString("Action", "Run");
            target.SetBool("Mirror", true);
            target.SetFloat("Speed", -2);
            target.SetFloat("ActionDeltaTime", 0.1f);
            go.SendMessage("SetTarget", target);
            FrameLoop.RunFrame();
            AssertNear(new Vector3(3, 0, 4), go.transform.position);
            Assert.Equal(-2f, go.GetComponent<Player>().speed);
            Assert.Equal(new object[] { true, -2f }, new object[] { animator.GetBool("Mirror"), animator.GetFloat("Speed") });

            // Disabled, it no longer follows.
            controller.enabled = false;
            target.position = new Vector3(9, 0, 9);
            FrameLoop.RunFrame();
            AssertNear(new Vector3(3, 0, 4), go.transform.position);
        }

        [Fact]
        public void AnAnimationObjectMovesAtItsSpeedWithoutOvershooting()
        {
            FrameLoop.Reset();
            var obj = new GameObject("Object").AddComponent<AnimationObject>();
            obj.speed = -4;     // backward playback moves at the same rate
            obj.SetPosition(new Vector3(0, 0, 10));
            obj.SetRotation(Quaternion.Euler(0, 90, 0));
            obj.rotateSpeed = 1;
            Assert.Equal(Vector3.zero, obj.lastPosition);
            var path = new List<float>();
            for (int i = 0; i < 6; i++)
            {
                FrameLoop.RunFrame(0.5f);
                path.Add(obj.transform.position.z);
            }
            Assert.Equal(new[] { 2f, 4f, 6f, 8f, 10f, 10f }, path);
            AssertNear(new Vector3(1, 0, 0), obj.transform.rotation * new Vector3(0, 0, 1), 0.05f);    // turned towards its rotation
        }

        // A circuit of waypoints at the points, each 1 s to the next, two routes a segment.
        private static WaypointCircuit Circuit(bool smooth, params Vector3[] points)
        {
            var circuit = new GameObject("Circuit").AddComponent<WaypointCircuit>();
            circuit.smoothRoute = smooth;
            foreach (Vector3 p in points)
            {
                var item = new GameObject("P").AddComponent<WaypointItem>();
                item.transform.SetParent(circuit.transform);
                item.transform.position = p;
            }
            circuit.InitWaypointItems();
            return circuit;
        }

        // The action the object's tracker hands its animator.
        private static string Action(Transform t)
        {
            return t.GetComponent<WaypointTracker>().aiTarget.GetString("Action");
        }

        private static Transform[] Children(Transform t)
        {
            return Enumerable.Range(0, t.childCount).Select(t.GetChild).ToArray();
        }

        private static void AssertNear(Vector3 expected, Vector3 actual, float tolerance = 1e-3f)
        {
            Assert.True(Vector3.Distance(expected, actual) <= tolerance, "expected " + expected + ", got " + actual);
        }
    }
}
