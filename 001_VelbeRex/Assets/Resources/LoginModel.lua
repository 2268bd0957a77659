-- LoginModel: ExtSDKBridge hands it the Galtenix sign-in's code ("id|token") through
-- LoginModel.Response. The code and the login type go into the global record as LoginCode and
-- LoginType, which PickServerCommand reads on PickServer, as for a guest (LoginEntrancePanel).
-- The native side's messages call global functions by name (NativeCommand): HKGaltenixLogin and
-- HKGaltenixLogout hand theirs, with the param as the body, to ExtSDKBridge's commands of that name.
LoginModel = {}

local App = VelbeRex.CYTERIA.App

function LoginModel.Response(code)
    local record = App.Database:GetRecord(App.GlobalTable)
    record:Set("LoginCode", code)
    record:Set("LoginType", "HKGaltenix")
    TordeZo.Facade.Instance:SendNotification("PickServer")
end

function HKGaltenixLogin(param)
    TordeZo.Facade.Instance:SendNotification("HKGaltenixLogin", param)
end

function HKGaltenixLogout(param)
    TordeZo.Facade.Instance:SendNotification("HKGaltenixLogout", param)
end
