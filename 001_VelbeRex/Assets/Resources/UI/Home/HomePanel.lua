-- UI/Home/HomePanel: the home screen, opened by EnterGameCommand once the panels are preloaded. It
-- shows the server entered and asks the game server for the game's config (Socket.Config). As the
-- mission model keeps it, MissionProcess holds the account's first mission, the first match, until
-- the match button plays it; the newbie guide starts over it. The quit button sends QuitGame, back
-- to the login entrance.
HomePanel = {}

local App = VelbeRex.CYTERIA.App
local EventUtils = VelbeRex.CYTERIA.EventUtils
local UIGuideManager = VelbeRex.CYTERIA.UI.UIGuideManager

local function QuitButton(mediator)
    return mediator.ViewObject.transform:Find("BtnQuit"):GetComponent("Button")
end

local function MatchButton(mediator)
    return mediator.ViewObject.transform:Find("BtnMatch"):GetComponent("Button")
end

function HomePanel.ListNotifications()
    return {}
end

function HomePanel.RequireList(mediator)
    return {}
end

function HomePanel.Start(mediator)
    mediator.ViewObject.transform:Find("Server"):GetComponent("Text").text = App.ServerConfig:GetString("name")
    EventUtils.AddClick(QuitButton(mediator), HomePanel.OnQuit)
    EventUtils.AddClick(MatchButton(mediator), HomePanel.OnMatch)
    Socket.Send(Socket.Config, "")
    -- One record a mission, by missionId; LoginEntrance's new database has none.
    if not App.Database:HasTable("MissionProcess") then
        local missions = TordeZo.Table.New("MissionProcess", "missionId")
        local mission = TordeZo.Data.New()
        mission:Set("missionId", "1")
        mission:Set("type", 1)
        mission:Set("isCompleted", false)
        missions:Insert(mission)
        App.Database:AddTable(missions)
    end
    UIGuideManager.Instance:StartGuide()
end

function HomePanel.HandleNotification(name, body, target)
end

function HomePanel.OnDisable(mediator)
    EventUtils.RemoveClick(QuitButton(mediator))
    EventUtils.RemoveClick(MatchButton(mediator))
end

-- The first match played: mission 1 is completed, and the guide, reading the list again, ends.
function HomePanel.OnMatch()
    App.Database:GetRecord("MissionProcess", "1"):Set("isCompleted", true)
    UIGuideManager.Instance:ClearMissionList()
end

function HomePanel.OnQuit()
    TordeZo.Facade.Instance:SendNotification("QuitGame")
end
