-- UI/Login/GameEntrancePanel: the server list, opened by PickServerCommand once App holds the
-- servers. It asks for the announcement (AnnounceRequest) and shows what AnnounceResponse brings.
-- Choosing a server sends EnterServer with its id; once the socket is connected (OnConnect), EnterGame,
-- and the panel closes.
GameEntrancePanel = {}

local App = VelbeRex.CYTERIA.App
local EventUtils = VelbeRex.CYTERIA.EventUtils

local function Send(name, body)
    TordeZo.Facade.Instance:SendNotification(name, body)
end

function GameEntrancePanel.ListNotifications()
    return { "AnnounceResponse", "OnConnect" }
end

function GameEntrancePanel.RequireList(mediator)
    return {}
end

-- One copy of the template Servers/Item per server, named Server<id>, made once.
function GameEntrancePanel.Start(mediator)
    local view = mediator.ViewObject.transform
    GameEntrancePanel.view = view
    local list = view:Find("Servers")
    local template = list:Find("Item").gameObject
    template:SetActive(false)
    for i = 0, App.ServersList.Count - 1 do
        local id = App.ServersList:get_Item(i)
        if list:Find("Server" .. id) == nil then
            local item = UnityEngine.GameObject.Instantiate(template)
            item.name = "Server" .. id
            item.transform:SetParent(list, false)
            item:SetActive(true)
            item.transform:Find("Label"):GetComponent("Text").text = App.ServersData:get_Item(id):GetString("name")
            EventUtils.AddClick(item.transform:GetComponent("Button"), function() Send("EnterServer", id) end)
        end
    end
    Send("AnnounceRequest")
end

function GameEntrancePanel.HandleNotification(name, body, target)
    if name == "AnnounceResponse" then
        GameEntrancePanel.view:Find("Announce"):GetComponent("Text").text = body:GetString("content")
    elseif name == "OnConnect" then
        Send("EnterGame")
        VelbeRex.CYTERIA.LuaManager.Instance:ClosePanel("UI/Login/GameEntrancePanel")
    end
end
