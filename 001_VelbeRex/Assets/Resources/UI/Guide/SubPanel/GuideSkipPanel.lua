-- UI/Guide/SubPanel/GuideSkipPanel: a sub-panel of GuideMediator that a step opens with
-- open_sub_panel "GuideSkipPanel". Its button skips the shown step and the mission's later ones
-- (UIGuideManager.SkipGuide) and closes the guide.
GuideSkipPanel = {}

local EventUtils = VelbeRex.CYTERIA.EventUtils

local function SkipButton(mediator)
    return mediator.ViewObject.transform:Find("BtnSkip"):GetComponent("ButtonEx")
end

function GuideSkipPanel.ListNotifications()
    return {}
end

function GuideSkipPanel.RequireList(mediator)
    return {}
end

function GuideSkipPanel.Start(mediator)
    EventUtils.AddClick(SkipButton(mediator), GuideSkipPanel.OnSkip)
end

function GuideSkipPanel.HandleNotification(name, body, target)
end

function GuideSkipPanel.OnDisable(mediator)
    EventUtils.RemoveClick(SkipButton(mediator))
end

function GuideSkipPanel.OnSkip()
    local guide = VelbeRex.CYTERIA.UI.UIGuideManager.Instance
    local step = guide.currentGuideInfo
    if step ~= nil then
        guide:SkipGuide(step:GetString("mission_id"), step:GetInt("seq"))
    end
    guide:Close()
end
