-- UI/Popup/HelpPanel: opened by PopupManager.ShowHelp, which then sends SetHelpData with a title and
-- a content, or with a module, whose texts the language file holds as "<module>.HelpTitle" and
-- "<module>.HelpContent". The close button closes the panel through PopupManager.CloseHelp.
HelpPanel = {}

local EventUtils = VelbeRex.CYTERIA.EventUtils

local function Find(path)
    return HelpPanel.view:Find("Panel/" .. path)
end

function HelpPanel.ListNotifications()
    return { "SetHelpData" }
end

function HelpPanel.RequireList(mediator)
    return {}
end

function HelpPanel.Start(mediator)
    HelpPanel.view = mediator.ViewObject.transform
    EventUtils.AddClick(Find("BtnClose"):GetComponent("ButtonEx"), HelpPanel.OnClose)
end

function HelpPanel.HandleNotification(name, body, target)
    if name == "SetHelpData" then
        local module = body:GetString("module")
        if module ~= "" then
            local lang = TordeZo.LanguageManager.Instance
            lang:UpdateText(Find("Title").gameObject, module .. ".HelpTitle")
            lang:UpdateText(Find("Content").gameObject, module .. ".HelpContent")
        else
            Find("Title"):GetComponent("Text").text = body:GetString("title")
            Find("Content"):GetComponent("Text").text = body:GetString("content")
        end
    end
end

function HelpPanel.OnDisable(mediator)
    EventUtils.RemoveClick(Find("BtnClose"):GetComponent("ButtonEx"))
end

function HelpPanel.OnClose()
    VelbeRex.CYTERIA.PopupManager.Instance:CloseHelp()
end
