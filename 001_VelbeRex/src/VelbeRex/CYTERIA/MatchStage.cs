/*
 * Plays a replay of one shooting event on a 3D stage: players and the ball move along waypoint
 * circuits taken from a highlight prefab. Initialize finds the stage's scene objects and reads the
 * position, process and setting sheets. InitMatchData then loads kit and face materials and spawns
 * one player per position per side, and only after that is PlayEvent usable. PlayEvent loads the
 * event's highlight and picks its mirroring. It matches every circuit in it to a player, goal or
 * ball tracker, all of which run on the shared matchClock. Clear, StopAllEvents and Destroy tear
 * this down in growing depth.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using TordeZo;
using VelbeRex.CYTERIA.UI;
using VelbeRex.CYTERIA.Highlights;
using VelbeRex.CYTERIA.Highlights.Waypoint;
using VelbeRex.CYTERIA.Highlights.Object;
using VelbeRex.CYTERIA.Highlights.Utils;
using VelbeRex.CYTERIA.Highlights.Ai;
using UnityEngine.UI;

namespace VelbeRex.CYTERIA
{
	/// <summary>
	/// In every two-slot array below, index 0 is the team passed as atkPlayers to InitMatchData and
	/// index 1 is the defPlayers team, whichever side attacks in a given event.
	/// </summary>
	public class MatchStage : Singleton<MatchStage>
	{
		/// <summary>
		/// Holds the stage root from SceneUtils; Enable fetches it on demand, so it can be set
		/// before Initialize runs.
		/// </summary>
		public GameObject gameObject
		{
			get;
			private set;
		}

		public CameraController cameraController
		{
			get;
			private set;
		}

		/// <summary>
		/// The ball's tracker, which runs the ball's circuit during a replay; Clear removes all its
		/// listeners.
		/// </summary>
		public WaypointTracker mainTracker
		{
			get;
			private set;
		}

		private Camera _camera;
		private Light _light;

		private Transform _tfBall;
		private GameObject _goPlayersAtk;
		private GameObject _goPlayersDef;
		private GameObject _goHighlightContainer;
		private GameObject _goObjectContainer;
		private GameObject _goHighlight;

		private GameObject _prefabPlayer;
		private GameObject _prefabPlayerName;

		private BallAiController _ballAiController;

		private WaypointTracker _trackerGoal1;
		private WaypointTracker _trackerGoal2;

		/// <summary>
		/// Cloth and keeper-cloth materials are indexed by team; face materials are indexed by race
		/// bucket (0 for race up to 2, otherwise 1).
		/// </summary>
		private Material[] _clothMaterials = new Material[2];
		private Material[] _clothGkMaterials = new Material[2];
		private Material[] _faceMaterials = new Material[2];
		private Material[] _faceGkMaterials = new Material[2];

		/// <summary>
		/// Sorts a highlight's circuits before assignment; order matters because each circuit
		/// claims a player and removes that player from the free pool.
		/// </summary>
		private WaypointCircuitComparer _waypointCircuitComparer = new WaypointCircuitComparer();

		private TordeZo.Data _sheetMatchTpls;
		private List<IData> _matchProcessList;
		/// <summary>
		/// Keeper position id from the setting sheet; the keeper bypasses the event queues and the
		/// free pool, and gets keeper materials.
		/// </summary>
		private int _gkPositionId = 0;

		/// <summary>
		/// Maps a position's short_name to its id, used to read the position part of circuit names.
		/// </summary>
		private IDictionary<string, int> _posShortNameMap;
		/// <summary>
		/// Keyed by action number (1 or 2); each list holds position ids as strings and shrinks as
		/// GetWaypointTracker claims them.
		/// </summary>
		private IDictionary<int, List<string>> _eventAtkPos;
		private IDictionary<int, List<string>> _eventDefPos;

		/// <summary>
		/// Position the ball is put back to by Clear.
		/// </summary>
		private Vector3 _vector3DefaultBallPos = new Vector3(0, 0, -5);

		private TordeZo.Data _initData;
		private TordeZo.Data _shootEvent;
		/// <summary>
		/// Every tracker set up in AssignCircuits runs on this clock, so changing its timeScale
		/// changes the speed of the whole replay.
		/// </summary>
		public ScalableClock matchClock = new ScalableClock(){timeScale = 1f};

		private GameObject _uiPanel;
		/// <summary>
		/// Per team: position id to player row, filled by AddPlayer; the first player seen for a
		/// position wins.
		/// </summary>
		private IDictionary<int, TordeZo.Data>[] _playersData;
		/// <summary>
		/// Per team: positions not yet given a circuit in the current event; rebuilt by each
		/// PlayEvent from _playersData minus the keeper.
		/// </summary>
		private IDictionary<int, TordeZo.Data>[] _tempPosData;
		private IDictionary<int, WaypointTracker>[] _posTrackers;

		/// <summary>
		/// Entry i is read as action number i + 1, for both attack and defence keys.
		/// </summary>
		private string[] _atkKeys = {
			"firstAtkPlayerPositions",
			"secondAtkPlayerPositions",
		};

		private string[] _defKeys = {
			"firstDefPlayerPositions",
			"secondDefPlayerPositions",
		};

		public MatchStage()
		{
		}

		public void Initialize()
		{
			gameObject = SceneUtils.GetStageGameObject();

			Enable();

			var tfCamera = gameObject.transform.Find("Camera");
			_camera = tfCamera.GetComponent<Camera>();
			cameraController = tfCamera.GetComponent<CameraController>();
			// Destroy disables the controller and drops the clock and the material arrays; they
			// come back here, so the stage can play again.
			cameraController.enabled = true;
			if (matchClock == null) matchClock = new ScalableClock(){timeScale = 1f};
			if (_clothMaterials == null)
			{
				_clothMaterials = new Material[2];
				_clothGkMaterials = new Material[2];
				_faceMaterials = new Material[2];
				_faceGkMaterials = new Material[2];
			}

			_light = gameObject.transform.Find("LightForPlayer").GetComponent<Light>();
			// -1 sets every bit of the mask, so this light affects all layers.
			_light.cullingMask = -1;

			_prefabPlayer = gameObject.transform.Find("MatchPlayerItem").gameObject;

			_goObjectContainer = gameObject.transform.Find("Objects").gameObject;
			_tfBall = _goObjectContainer.transform.Find("Ball");
			_goPlayersAtk = _goObjectContainer.transform.Find("PlayersAtk").gameObject;
			_goPlayersDef = _goObjectContainer.transform.Find("PlayersDef").gameObject;
			_goHighlightContainer = gameObject.transform.Find("Highlights").gameObject;

			mainTracker = _tfBall.GetComponent<WaypointTracker>();
			_ballAiController = _tfBall.GetComponent<BallAiController>();

			_trackerGoal1 = _goObjectContainer.transform.Find("Goal1").GetComponent<WaypointTracker>();
			_trackerGoal2 = _goObjectContainer.transform.Find("Goal2").GetComponent<WaypointTracker>();

			_sheetMatchTpls = App.GameSheets.Get<TordeZo.Data>("match_tpls");
			_matchProcessList = App.GameSheets.Get<TordeZo.Data>("match_process").ToDataList();

			// The map is reused; clearing it lets Initialize run again, since Add throws on a key
			// that is already present.
			if (_posShortNameMap == null)
			{
				_posShortNameMap = new Dictionary<string, int>();
			}
			else
			{
				_posShortNameMap.Clear();
			}

			var dicPositions = App.GameSheets.Get<TordeZo.Data>("positions").ToDataList();

			// Rows that are not TordeZo.Data are skipped; each short_name must be unique, or Add
			// throws.
			for (int i = 0, length = dicPositions.Count; i < length; i++)
			{
				var data = dicPositions[i] as TordeZo.Data;
				if (data != null)
				{
					_posShortNameMap.Add(data.GetString("short_name"), data.GetInt("id"));
				}
			}

			_gkPositionId = App.GameSheets.Get<TordeZo.Data>("setting").Get<TordeZo.Data>("gk_position").GetInt("value");
		}

		/// <summary>
		/// Stops ball listeners, removes the highlight instance, turns off the ball AI and puts the
		/// ball back, then removes players and name labels; the loaded sheets and materials stay
		/// for the next event.
		/// </summary>
		public void Clear()
		{
			mainTracker.RemoveAllListeners();
			Utils.ClearChildObjects(_goHighlightContainer);
			if (_goHighlight != null)
			{
				UnityEngine.Object.Destroy(_goHighlight);
			}

			if (_ballAiController != null)
			{
				_ballAiController.enabled = false;
			}

			if (_tfBall != null)
			{
				_tfBall.localPosition = _vector3DefaultBallPos;
			}

			ClearObjects();
		}

		/// <summary>
		/// Also used by InitMatchData to drop the previous roster and labels before new ones spawn.
		/// </summary>
		private void ClearObjects()
		{
			Utils.ClearChildObjects(_uiPanel);
			Utils.ClearChildObjects(_goPlayersAtk);
			Utils.ClearChildObjects(_goPlayersDef);
		}

		public void Enable()
		{
			if (gameObject == null)
			{
				gameObject = SceneUtils.GetStageGameObject();
			}
			gameObject.SetActive(true);
		}

		public void Disable()
		{
			// Puts Unity's global time scale back to normal speed each time the stage is hidden.
			Time.timeScale = 1;
			if (gameObject != null)
			{
				gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Clear must run first, while the trackers and containers it uses are still referenced;
		/// after this, Initialize is needed before the stage is used again.
		/// </summary>
		public void Destroy()
		{
			Clear();
			cameraController.enabled = false;
			cameraController = null;

			mainTracker = null;

			_camera = null;
			_light = null;
			_tfBall = null;
			_goPlayersAtk = null;
			_goPlayersDef = null;
			_goHighlightContainer = null;
			_goObjectContainer = null;
			_goHighlight = null;
			_prefabPlayer = null;
			_prefabPlayerName = null;
			_ballAiController = null;
			_trackerGoal1 = null;
			_trackerGoal2 = null;
			_sheetMatchTpls = null;
			_matchProcessList = null;

			_initData = null;
			_playersData = null;
			_tempPosData = null;

			matchClock = null;
			_uiPanel = null;

			_posShortNameMap = null;
			_posTrackers = null;
			_shootEvent = null;
			_eventAtkPos = null;
			_eventDefPos = null;

			_clothMaterials = null;
			_clothGkMaterials = null;
			_faceMaterials = null;
			_faceGkMaterials = null;
		}

		public void StopAllEvents()
		{
			Clear();
		}

		/// <summary>
		/// Needs InitMatchData to have finished, because the free pool is rebuilt from
		/// _playersData. A null event does nothing; an unknown template stops the ball tracker.
		/// </summary>
		public void PlayEvent(TordeZo.Data shootEvent)
		{
			if (shootEvent == null)
			{
				return;
			}

			string tplId = shootEvent.GetString("tpl");
			var tplInfo = _sheetMatchTpls.Get(tplId) as TordeZo.Data;

			if (tplInfo == null)
			{
				mainTracker.Stop();
				return;
			}

			// Kept so GetWaypointTracker can read the attacking side and the queued positions
			// during assignment.
			_shootEvent = shootEvent;

			string tplFile = tplInfo.GetString("file");
			string highlightAsset = string.Format("Highlights/{0}", tplFile);

			Utils.ClearChildObjects(_goHighlightContainer);

			// The rest runs when the asset has loaded; a missing prefab also just stops the ball
			// tracker.
			ResourceManager.Instance.Load(new ResourceItem(highlightAsset, typeof(GameObject), true), () =>
			{
				var goHighlightPrefab = ResourceManager.Instance.Get<GameObject>(highlightAsset, true);

				if (goHighlightPrefab == null)
				{
					mainTracker.Stop();
					return;
				}

				_goHighlight = UnityEngine.Object.Instantiate(goHighlightPrefab) as GameObject;
				_goHighlight.transform.SetParent(_goHighlightContainer.transform);
				_goHighlight.transform.localScale = Vector3.one;
				_goHighlight.transform.position = Vector3.zero;

				var root = _goHighlight.GetComponent<WaypointRoot>();
				WaypointRoot.instance = root;

				// Both mirror flags flip when the attacking side matches the parity of the match
				// process id. For example, side 1 in process 3 flips, so mirrorX is true and
				// mirrorZ is the inverse of is_mirror; side 1 in process 2 keeps mirrorX false and
				// mirrorZ equal to is_mirror.
				int atkSide = shootEvent.GetInt("side");
				bool mirrorX = false;
				bool mirrorZ = tplInfo.GetInt("is_mirror") == 1;

				var process = this.GetMatchProcess(shootEvent.GetInt("time"));
				int processParity = process.GetInt("id") % 2;

				if ((atkSide == 1 && processParity == 1) ||
					(atkSide == 0 && processParity == 0))
				{
					mirrorX = !mirrorX;
					mirrorZ = !mirrorZ;
				}

				root.mirrorHorizontally = mirrorX;
				root.mirrorVertically = mirrorZ;

				// init eventPos queue
				InitEventPosQueue();
				// init tempPos
				InitTempPosData();

				// Two actions when secondActionId is positive, else one; the horizontal mirror
				// flag picks which goal is used.
				AssignCircuits(atkSide,
					shootEvent.GetInt("secondActionId") > 0 ? 2 : 1,
					root.mirrorHorizontally);
			}, true);
		}

		/// <summary>
		/// Example: firstAtkPlayerPositions "5|7" gives _eventAtkPos[1] = ["5","7"]; an empty key
		/// leaves that action number absent from the map.
		/// </summary>
		private void InitEventPosQueue()
		{
			if (_eventAtkPos == null)
			{
				_eventAtkPos = new Dictionary<int, List<string>>();
			}
			else
			{
				_eventAtkPos.Clear();
			}
			if (_eventDefPos == null)
			{
				_eventDefPos = new Dictionary<int, List<string>>();
			}
			else
			{
				_eventDefPos.Clear();
			}

			for (int i = 0, length = _atkKeys.Length; i < length; i++)
			{
				var posString = _shootEvent.GetString(_atkKeys[i]);
				if (!string.IsNullOrEmpty(posString))
				{
					var posArr = posString.Split('|');
					_eventAtkPos.Add(i + 1, new List<string>(posArr));
				}
			}

			for (int i = 0, length = _defKeys.Length; i < length; i++)
			{
				var posString = _shootEvent.GetString(_defKeys[i]);
				if (!string.IsNullOrEmpty(posString))
				{
					var posArr = posString.Split('|');
					_eventDefPos.Add(i + 1, new List<string>(posArr));
				}
			}
		}

		/// <summary>
		/// For both teams, copies every non-keeper position into the free pool; InitMatchData sizes
		/// these arrays at two.
		/// </summary>
		private void InitTempPosData()
		{
			for (int i = 0, length = _tempPosData.Length; i < length; i++)
			{
				_tempPosData[i].Clear();
				foreach (var posId in _playersData[i].Keys)
				{
					var data = _playersData[i][posId];
					if (posId == _gkPositionId)
					{
						continue;
					}
					_tempPosData[i].Add(posId, data);
				}
			}
		}

		/// <summary>
		/// Team 0 takes the highlight's PlayersAtk circuits when the event side is 0, and
		/// PlayersDef otherwise. One goal gets the Goal circuit and the other is cleared. The ball
		/// is set up last, then its AI is enabled and the camera follows it.
		/// </summary>
		private void AssignCircuits(int atkSide, int actionCount, bool mirror)
		{
			var tfHighlightAtk = _goHighlight.transform.Find("PlayersAtk");
			var tfHighlightDef = _goHighlight.transform.Find("PlayersDef");

			if (atkSide == 0)
			{
				AssignPlayerTracker(0, tfHighlightAtk.gameObject, actionCount, matchClock);
				AssignPlayerTracker(1, tfHighlightDef.gameObject, actionCount, matchClock);
			}
			else
			{
				AssignPlayerTracker(0, tfHighlightDef.gameObject, actionCount, matchClock);
				AssignPlayerTracker(1, tfHighlightAtk.gameObject, actionCount, matchClock);
			}

			if (mirror)
			{
				_trackerGoal2.clock = matchClock;
				_trackerGoal2.SetCircuit(_goHighlight.transform.Find("Goal").GetComponent<WaypointCircuit>());
				_trackerGoal2.SetStartTime(0d);
				_trackerGoal1.SetCircuit(null);
			}
			else
			{
				_trackerGoal1.clock = matchClock;
				_trackerGoal1.SetCircuit(_goHighlight.transform.Find("Goal").GetComponent<WaypointCircuit>());
				_trackerGoal1.SetStartTime(0d);
				_trackerGoal2.SetCircuit(null);
			}

			mainTracker.clock = matchClock;
			mainTracker.SetCircuit(_goHighlight.transform.Find("Ball").GetComponent<WaypointCircuit>());
			mainTracker.SetStartTime(0d);
			_ballAiController.enabled = true;

			cameraController.target = _tfBall;
		}

		/// <summary>
		/// Circuit names are split on '-': part 1 is a position short name and part 2, if present,
		/// is the event index. For example, "p-ST-2" gives short name "ST" and index 2. Every name
		/// needs at least one '-'.
		/// </summary>
		private void AssignPlayerTracker(int side, GameObject highlightRoot, int actionCount, IClock clock = null)
		{
			var circuits = highlightRoot.GetComponentsInChildren<WaypointCircuit>().ToList();
			circuits.Sort(_waypointCircuitComparer);

			int length = circuits.Count;
			bool shiftEventIndex = false;
			// com apenas uma ação, se algum circuito tiver índice de evento maior que 1,
			// os índices de evento de todos os circuitos são deslocados em um
			if (actionCount < 2)
			{
				// Example with one action: if any circuit has index 2, every positive index drops
				// by one, so 2 reads the action 1 queue and 1 becomes 0, which skips the queue.
				for (int i = 0; i < length; i++)
				{
					var item = circuits[i];
					// Unity's overloaded bool check also skips destroyed components.
					if (!item)
					{
						continue;
					}
					var circuitName = item.name.Split('-');
					var eventIndex = 0;
					if (circuitName.Length > 2)
					{
						// TryParse leaves 0 when the part is not a number.
						int.TryParse(circuitName[2], out eventIndex);
					}
					if (eventIndex > 1)
					{
						shiftEventIndex = true;
						break;
					}
				}
			}

			for (int i = 0; i < length; i++)
			{
				var item = circuits[i];
				if (!item)
				{
					continue;
				}
				var circuitName = item.name.Split('-');
				var eventIndex = 0;
				if (circuitName.Length > 2)
				{
					int.TryParse(circuitName[2], out eventIndex);
				}
				if (eventIndex > 0 && shiftEventIndex)
				{
					eventIndex--;
				}

				// An unknown short name leaves posId at 0.
				var posId = 0;
				if (_posShortNameMap != null)
				{
					_posShortNameMap.TryGetValue(circuitName[1], out posId);
				}

				// A null tracker leaves this circuit unassigned.
				var tracker = GetWaypointTracker(side, posId, eventIndex);
				if (tracker != null)
				{
					// Without a clock, the tracker keeps the clock it already has.
					if (clock != null)
					{
						tracker.clock = clock;
					}
					tracker.SetCircuit(item);
					tracker.SetStartTime(0d);
				}
			}
		}

		/// <summary>
		/// Gets the waypoint tracker.
		/// 默认根据id获取，如果没有结果，再找最近的位置
		/// </summary>
		/// <returns>The waypoint tracker.</returns>
		/// <param name="side">Side.</param>
		/// <param name="posId">Position identifier.</param>
		/// <param name="eventIndex">Event index.</param>
		private WaypointTracker GetWaypointTracker(int side, int posId, int eventIndex = 0)
		{
			// Finds a tracker in this order: the keeper by its own id, then the head of the event
			// queue for this circuit's action, then the circuit's own position if still free, then
			// the nearest free position. Whatever is found is taken out of the free pool.
			WaypointTracker result = null;
			int getPosId = 0;

			if (posId == _gkPositionId)
			{
				getPosId = _gkPositionId;
			}
			else if (eventIndex > 0)
			{
				// The team index equals the event side when that team is attacking, because of how
				// AssignCircuits pairs teams with highlight groups.
				var atkSide = _shootEvent.GetInt("side");
				var eventPos = side == atkSide ? _eventAtkPos : _eventDefPos;
				if (eventPos.ContainsKey(eventIndex))
				{
					// Takes the queue head and removes that id from every action's list, so a
					// position listed in both actions is used once. It accepts the id only if it
					// is not the keeper and still free. Example: {1:["5","7"], 2:["7","9"]} with 5
					// taken removes "5", then picks 7, which leaves {1:[], 2:["9"]}.
					while (eventPos[eventIndex].Count > 0)
					{
						var posIdInSeq = eventPos[eventIndex][0];
						// int.Parse throws, so every queued entry must be a whole number.
						var queuedPosId = int.Parse(posIdInSeq);

						var keys = eventPos.Keys.ToArray();
						for (int i = 0, length = keys.Length; i < length; i++)
						{
							if (eventPos[keys[i]].Contains(posIdInSeq))
							{
								eventPos[keys[i]].Remove(posIdInSeq);
							}
						}

						if (queuedPosId != _gkPositionId && _tempPosData[side].ContainsKey(queuedPosId))
						{
							getPosId = queuedPosId;
							break;
						}
					}
				}
			}

			// Zero means no position was chosen yet.
			if (getPosId == 0)
			{
				if (_tempPosData[side].ContainsKey(posId))
				{
					getPosId = posId;
				}
				else
				{
					// Coordinates of the circuit's own position, the point that distances are
					// measured from.
					var matchPosData = App.GameSheets.Get<TordeZo.Data>("positions").Get<TordeZo.Data>(posId.ToString());

					if (matchPosData != null)
					{
						var posXZ = new Vector2(matchPosData.GetInt("coord_x"), matchPosData.GetInt("coord_y"));

						// 找最近的位置
						if (_tempPosData[side].Keys.Count > 0)
						{
							var atk = side == _shootEvent.GetInt("side");

							var list = Singleton<ListPool<IData>>.Instance.Create();

							foreach (var posIdInData in _tempPosData[side].Keys)
							{
								// Equals posIdInData, since AddPlayer keys the map by the same
								// "position" field.
								var positionId = _tempPosData[side][posIdInData].GetInt("position");
								var playerPosInfo = App.GameSheets.Get<TordeZo.Data>("positions").Get<TordeZo.Data>(positionId.ToString());

								// A candidate with no sheet row, or one still reserved in an event
								// queue, gets distance 99, so any nearer candidate sorts first; it
								// is still picked if nothing is nearer.
								var useless = false;
								if (playerPosInfo == null)
								{
									useless = true;
								}

								if (!useless)
								{
									var eventPos = atk ? _eventAtkPos : _eventDefPos;

									foreach (var item in eventPos)
									{
										if (item.Value.Contains(positionId.ToString()))
										{
											useless = true;
											break;
										}
									}
								}

								var distance = useless ? 99f : Vector2.Distance(posXZ, new Vector2(playerPosInfo.GetInt("coord_x"), playerPosInfo.GetInt("coord_y")));
								TordeZo.Data candidate = new TordeZo.Data();
								candidate.Set("position", posIdInData);
								candidate.Set("distance", distance);
								list.Add(candidate);
							}

							Utils.SortDataList(ref list, new SortField[] { new SortField("distance", SortType.Asc) });

							// The list is non-empty because the pool had keys, so the first entry
							// is the nearest.
							getPosId = ((TordeZo.Data)list[0]).GetInt("position");

							Singleton<ListPool<IData>>.Instance.Store(list);
						}
					}
				}
			}

			// Removing the claimed position stops a later circuit from taking the same player; the
			// keeper is never in the pool.
			if (getPosId > 0 && _posTrackers[side].ContainsKey(getPosId))
			{
				result = _posTrackers[side][getPosId];
				if (_tempPosData[side].ContainsKey(getPosId))
				{
					_tempPosData[side].Remove(getPosId);
				}
			}

			return result;
		}

		/// <summary>
		/// Inits the match data.
		/// </summary>
		/// <param name="initData">Init data.</param>
		public void InitMatchData(GameObject uiPanel, TordeZo.Data initData, List<IData> atkPlayers, List<IData> defPlayers, Action callback)
		{
			_uiPanel = uiPanel;
			_initData = initData;
			ClearObjects();

			var atkSkinId = _initData.GetInt("atkSkin");
			var defSkinId = _initData.GetInt("defSkin");

			// A skin id of 0 becomes 1, and a missing skin row falls back to row "1".
			if (atkSkinId == 0)
			{
				atkSkinId = 1;
			}
			if (defSkinId == 0)
			{
				defSkinId = 1;
			}

			// 从skins表取两队的first_pic，如果两队first_pic的首字符相同，则第二队选择second_pic
			var skinData = App.GameSheets.Get<TordeZo.Data>("skins");
			var atkSkinData = skinData.Get<TordeZo.Data>(atkSkinId.ToString());
			if (atkSkinData == null) atkSkinData = skinData.Get<TordeZo.Data>("1");
			var defSkinData = skinData.Get<TordeZo.Data>(defSkinId.ToString());
			if (defSkinData == null) defSkinData = skinData.Get<TordeZo.Data>("1");

			var atkClothPath = atkSkinData.GetString("first_pic");
			var defClothPath = defSkinData.GetString("first_pic");
			// Example: if both teams' first_pic start with the same character, the second team
			// switches to its second_pic.
			if (atkClothPath.Substring(0, 1) == defClothPath.Substring(0, 1)) defClothPath = defSkinData.GetString("second_pic");

			var atkGkClothPath = atkSkinData.GetString("gk_pic");
			var defGkClothPath = defSkinData.GetString("gk_pic");

			string atkClothAsset = string.Format("Materials/Match/Cloth/{0}", atkClothPath);
			string defClothAsset = string.Format("Materials/Match/Cloth/{0}", defClothPath);
			string atkGkClothAsset = string.Format("Materials/Match/Cloth/{0}", atkGkClothPath);
			string defGkClothAsset = string.Format("Materials/Match/Cloth/{0}", defGkClothPath);

			_playersData = new Dictionary<int, TordeZo.Data>[] {
				new Dictionary<int, TordeZo.Data>(),
				new Dictionary<int, TordeZo.Data>()
			};

			_tempPosData = new Dictionary<int, TordeZo.Data>[] {
				new Dictionary<int, TordeZo.Data>(),
				new Dictionary<int, TordeZo.Data>()
			};

			_posTrackers = new Dictionary<int, WaypointTracker>[] {
				new Dictionary<int, WaypointTracker>(),
				new Dictionary<int, WaypointTracker>()
			};

			var loadList = Singleton<ListPool<ResourceItem>>.Instance.Create();
			loadList.Add(new ResourceItem("UI/Match/Segment/MatchPlayerName", typeof(GameObject), true));
			loadList.Add(new ResourceItem(atkClothAsset, typeof(Material), true));
			loadList.Add(new ResourceItem(defClothAsset, typeof(Material), true));
			loadList.Add(new ResourceItem(atkGkClothAsset, typeof(Material), true));
			loadList.Add(new ResourceItem(defGkClothAsset, typeof(Material), true));
			loadList.Add(new ResourceItem("Materials/Match/Face/FaceWhite", typeof(Material), true));
			loadList.Add(new ResourceItem("Materials/Match/Face/FaceBlack", typeof(Material), true));
			loadList.Add(new ResourceItem("Materials/Match/Face/FaceGKWhite", typeof(Material), true));
			loadList.Add(new ResourceItem("Materials/Match/Face/FaceGKBlack", typeof(Material), true));
			ResourceManager.Instance.LoadList(loadList, () =>
			{
				_prefabPlayerName = ResourceManager.Instance.Get<GameObject>("UI/Match/Segment/MatchPlayerName", false);
				_clothMaterials[0] = ResourceManager.Instance.Get<Material>(atkClothAsset, false);
				_clothMaterials[1] = ResourceManager.Instance.Get<Material>(defClothAsset, false);
				_clothGkMaterials[0] = ResourceManager.Instance.Get<Material>(atkGkClothAsset, false);
				_clothGkMaterials[1] = ResourceManager.Instance.Get<Material>(defGkClothAsset, false);

				_faceMaterials[0] = ResourceManager.Instance.Get<Material>("Materials/Match/Face/FaceWhite", false);
				_faceMaterials[1] = ResourceManager.Instance.Get<Material>("Materials/Match/Face/FaceBlack", false);
				_faceGkMaterials[0] = ResourceManager.Instance.Get<Material>("Materials/Match/Face/FaceGKWhite", false);
				_faceGkMaterials[1] = ResourceManager.Instance.Get<Material>("Materials/Match/Face/FaceGKBlack", false);

				// Each asset is fetched above, then passed to Unref once.
				ResourceManager.Instance.Unref("UI/Match/Segment/MatchPlayerName");
				ResourceManager.Instance.Unref(atkClothAsset);
				ResourceManager.Instance.Unref(defClothAsset);
				ResourceManager.Instance.Unref(atkGkClothAsset);
				ResourceManager.Instance.Unref(defGkClothAsset);
				ResourceManager.Instance.Unref("Materials/Match/Face/FaceWhite");
				ResourceManager.Instance.Unref("Materials/Match/Face/FaceBlack");
				ResourceManager.Instance.Unref("Materials/Match/Face/FaceGKWhite");
				ResourceManager.Instance.Unref("Materials/Match/Face/FaceGKBlack");

				// Players must be added only after the materials and name prefab are set above,
				// since AddPlayer uses them.
				for (int i = 0, length = atkPlayers.Count; i < length; i++)
				{
					var data = atkPlayers[i] as TordeZo.Data;
					AddPlayer(data, 0);
				}
				for (int i = 0, length = defPlayers.Count; i < length; i++)
				{
					var data = defPlayers[i] as TordeZo.Data;
					AddPlayer(data, 1);
				}

				// The pooled list goes back only after the asset paths in it have all been used.
				Singleton<ListPool<ResourceItem>>.Instance.Store(loadList);

				if (callback != null)
				{
					callback();
				}
			}, true);
		}

		/// <summary>
		/// A null row, or a second player for a position already filled on that team, is ignored,
		/// and nothing is spawned for it.
		/// </summary>
		private void AddPlayer(TordeZo.Data playerData, int side)
		{
			if (playerData == null)
			{
				return;
			}

			var playerId = playerData.GetString("playerId");
			var posId = playerData.GetInt("position");

			if (_playersData[side].ContainsKey(posId))
			{
				return;
			}

			_playersData[side].Add(posId, playerData);

			// A copy of the stage's MatchPlayerItem object, whose tracker gets registered for the
			// position.
			GameObject goPlayer = GameObject.Instantiate(_prefabPlayer) as GameObject;
			var container = side == 0 ? _goPlayersAtk : _goPlayersDef;

			var player = goPlayer.GetComponent<Player>();
			player.mainCamera = _camera;

			_posTrackers[side].Add(posId, goPlayer.GetComponent<WaypointTracker>());

			goPlayer.transform.SetParent(container.transform);
			goPlayer.transform.localScale = Vector3.one;

			var smrPlayer = goPlayer.GetComponentInChildren<SkinnedMeshRenderer>();
			// Example: race 3 gives face index 1 (Black), race 1 gives index 0 (White).
			var race = playerData.GetInt("race") > 2 ? 1 : 0;
			if (posId == _gkPositionId)
			{
				smrPlayer.materials = new Material[] { _clothGkMaterials[side], _faceGkMaterials[race] };
			}
			else
			{
				smrPlayer.materials = new Material[] { _clothMaterials[side], _faceMaterials[race] };
			}

			// 添加球员姓名
			GameObject playerName = GameObject.Instantiate(_prefabPlayerName) as GameObject;
			playerName.transform.SetParent(_uiPanel.transform);
			playerName.transform.localScale = Vector3.one;

			// When the row has no quality, the players sheet is checked by playerId; quality picks
			// the Common.QualityColor language key.
			var quality = playerData.GetString("quality");

			if (string.IsNullOrEmpty(quality))
			{
				var template = App.GameSheets.Get<TordeZo.Data>("players").Get<TordeZo.Data>(playerId);
				if (template != null)
				{
					quality = template.GetString("quality");
				}
			}

			var txtPlayerName = playerName.GetComponent<Text>();
			var mcStatus = txtPlayerName.transform.Find("Status").GetComponent<MovieClip>();
			var status = playerData.GetInt("status");

			// A positive status shows that frame of the status clip; zero or less hides it.
			if (status > 0)
			{
				mcStatus.GotoAndStop(status);
				mcStatus.gameObject.SetActive(true);
			}
			else
			{
				mcStatus.gameObject.SetActive(false);
			}
			// {0}号 <color=#{2}>{1}</color>
			txtPlayerName.text = LanguageManager.Instance.DealArabic(LanguageManager.Instance.Get(
				"Match.PlayerName",
				  playerData.GetInt("number")
				, playerData.GetString("name")
				, LanguageManager.Instance.Get(string.Format("Common.QualityColor.{0}", quality))), txtPlayerName);

			// Ties the name label to this player through the stage camera.
			var uiFollow = goPlayer.GetComponent<UIFollow>();
			uiFollow.mainCamera = _camera;
			uiFollow.rectTransform = playerName.transform as RectTransform;
		}

		/// <summary>
		/// Gets the match process by the event time
		/// </summary>
		/// <returns>The match process.</returns>
		/// <param name="time">Time.</param>
		public TordeZo.Data GetMatchProcess(int time)
		{
			// Returns the first row in sheet order whose inclusive range holds time, or the first
			// row with end_time 0 if it comes earlier. For example, with rows (1,45) and (46,0),
			// time 45 returns the first row and time 50 the second. It returns null when nothing
			// matches.
			for (int i = 0, length = _matchProcessList.Count; i < length; i++)
			{
				var item = _matchProcessList[i] as TordeZo.Data;
				if (item == null)
				{
					continue;
				}

				var startTime = item.GetInt("start_time");
				var endTime = item.GetInt("end_time");

				if ((time >= startTime && time <= endTime) ||
					endTime == 0)
				{
					return item;
				}
			}

			return null;
		}
	}
}
