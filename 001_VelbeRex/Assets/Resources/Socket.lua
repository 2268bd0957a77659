-- Socket: the game's socket messages. Socket.Send(code, bytes) hands a request to
-- SocketMessageManager; DataProxy calls Socket.Receive(code, bytes) with each response, which goes
-- to the function Socket.handlers holds for its code, if any.
Socket = { handlers = {} }

-- The game's config: HomePanel asks for it once the game is entered, and its answer is told to the
-- mediators as "ReceiveData:Config" (the Galtenix bind panel closes on it).
Socket.Config = 1

Socket.handlers[Socket.Config] = function(bytes)
    TordeZo.Facade.Instance:SendNotification("ReceiveData:Config", bytes)
end

function Socket.Send(code, bytes)
    VelbeRex.CYTERIA.SocketMessageManager.Instance:Send(code, bytes)
end

function Socket.Receive(code, bytes)
    local handler = Socket.handlers[code]
    if handler then
        handler(bytes)
    end
end
