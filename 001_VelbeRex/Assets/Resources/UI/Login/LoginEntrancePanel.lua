-- UI/Login/LoginEntrancePanel: a player signs in as a guest. The device id and the login type go
-- into the global record as LoginCode and LoginType, which PickServerCommand reads on PickServer.
-- The panel closes once the game is entered (EnterGame); QuitGame's LoginEntrance opens it again.
LoginEntrancePanel = {}

local App = VelbeRex.CYTERIA.App
local EventUtils = VelbeRex.CYTERIA.EventUtils

local function GuestButton(mediator)
    return mediator.ViewObject.transform:Find("BtnGuest"):GetComponent("Button")
end

function LoginEntrancePanel.ListNotifications()
    return { "EnterGame" }
end

function LoginEntrancePanel.RequireList(mediator)
    return {}
end

function LoginEntrancePanel.Start(mediator)
    EventUtils.AddClick(GuestButton(mediator), LoginEntrancePanel.OnGuest)
end

function LoginEntrancePanel.HandleNotification(name, body, target)
    if name == "EnterGame" then
        VelbeRex.CYTERIA.LuaManager.Instance:ClosePanel("UI/Login/LoginEntrancePanel")
    end
end

function LoginEntrancePanel.OnDisable(mediator)
    EventUtils.RemoveClick(GuestButton(mediator))
end

function LoginEntrancePanel.OnGuest()
    local record = App.Database:GetRecord(App.GlobalTable)
    record:Set("LoginCode", App.deviceUniqueIdentifier)
    record:Set("LoginType", "UDID")
    TordeZo.Facade.Instance:SendNotification("PickServer")
end
