-- UI/Home/HomePanel: the home screen, opened by EnterGameCommand once the panels are preloaded. It
-- shows the server entered; its quit button sends QuitGame, back to the login entrance.
HomePanel = {}

local App = VelbeRex.CYTERIA.App
local EventUtils = VelbeRex.CYTERIA.EventUtils

local function QuitButton(mediator)
    return mediator.ViewObject.transform:Find("BtnQuit"):GetComponent("Button")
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
end

function HomePanel.HandleNotification(name, body, target)
end

function HomePanel.OnDisable(mediator)
    EventUtils.RemoveClick(QuitButton(mediator))
end

function HomePanel.OnQuit()
    TordeZo.Facade.Instance:SendNotification("QuitGame")
end
