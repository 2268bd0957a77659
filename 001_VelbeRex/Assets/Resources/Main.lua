-- LuaManager's entry script (LuaManager.EntryScript), run once when the wraps are bound. Each Lua
-- panel loads its own script when it opens (LuaManager.OpenPanel), so nothing more is needed here yet.

require "Socket"
require "LoginModel"

-- The panels EnterGame loads before it opens the home panel (LuaManager.PreloadPanels).
function PreloadList()
    return { "UI/Home/HomePanel" }
end
