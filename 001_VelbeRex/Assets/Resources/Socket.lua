-- Socket: the game's socket messages. Socket.Send(code, bytes) hands a request to
-- SocketMessageManager; DataProxy calls Socket.Receive(code, bytes) with each response, which goes
-- to the function Socket.handlers holds for its code, if any.
Socket = { handlers = {} }

function Socket.Send(code, bytes)
    VelbeRex.CYTERIA.SocketMessageManager.Instance:Send(code, bytes)
end

function Socket.Receive(code, bytes)
    local handler = Socket.handlers[code]
    if handler then
        handler(bytes)
    end
end
