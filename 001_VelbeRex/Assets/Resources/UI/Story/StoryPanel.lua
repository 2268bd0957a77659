-- UI/Story/StoryPanel: opened by GuideMediator before a step with a story_dialogue_id. OnShowStory
-- brings the storyId; the panel shows the line, the text "Story.<storyId>". The button closes the panel, and
-- GuideMediator then shows the step.
StoryPanel = {}

local EventUtils = VelbeRex.CYTERIA.EventUtils

local function Find(mediator, path)
    return mediator.ViewObject.transform:Find(path)
end

function StoryPanel.ListNotifications()
    return { "OnShowStory" }
end

function StoryPanel.RequireList(mediator)
    return {}
end

function StoryPanel.Start(mediator)
    StoryPanel.current = mediator
    EventUtils.AddClick(Find(mediator, "BtnNext"):GetComponent("ButtonEx"), StoryPanel.OnNext)
end

function StoryPanel.HandleNotification(name, body, target)
    if name == "OnShowStory" then
        TordeZo.LanguageManager.Instance:UpdateText(StoryPanel.current.ViewObject, "Story." .. body:GetInt("storyId"))
    end
end

function StoryPanel.OnDisable(mediator)
    EventUtils.RemoveClick(Find(mediator, "BtnNext"):GetComponent("ButtonEx"))
end

function StoryPanel.OnNext()
    VelbeRex.CYTERIA.LuaManager.Instance:ClosePanel("UI/Story/StoryPanel")
end
