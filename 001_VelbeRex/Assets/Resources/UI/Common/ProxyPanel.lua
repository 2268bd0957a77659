-- UI/Common/ProxyPanel: opened by LoginCommand before the login entrance, which opens once this one
-- is open. Nothing on the C# side asks more of it yet.
ProxyPanel = {}

function ProxyPanel.ListNotifications()
    return {}
end

function ProxyPanel.RequireList(mediator)
    return {}
end

function ProxyPanel.Start(mediator)
end

function ProxyPanel.HandleNotification(name, body, target)
end
