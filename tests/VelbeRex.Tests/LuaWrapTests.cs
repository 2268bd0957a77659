/*
 * Registers the event dispatcher, Data, Database and Table wraps into a Lua state by hand, then
 * drives them from Lua. Build makes a database with one table of three rows and selects rows with
 * a Lua predicate, returning the selection and the database as two results. Misuse is then called
 * with that database, pushed back from C#, and runs three calls expected to fail, each inside
 * pcall so its error becomes a false result.
 */
using System.Collections.Generic;
using LuaInterface;
using TordeZo;
using Xunit;

namespace VelbeRex.Tests
{
    public class LuaWrapTests
    {
        [Fact]
        public void LuaUsesTheDatabaseThroughTheWraps()
        {
            DelegateFactory.Init();
            using (var state = new LuaState())
            {
                // The modules nest: an outer one with a null name, then TordeZo, which gives the
                // TordeZo.Database style names used in Lua; each BeginModule is closed by an
                // EndModule in reverse order.
                state.BeginModule(null);
                state.BeginModule("TordeZo");
                TordeZo_EventDispatcherWrap.Register(state);
                TordeZo_DataWrap.Register(state);
                TordeZo_DatabaseWrap.Register(state);
                TordeZo_TableWrap.Register(state);
                state.EndModule();
                state.EndModule();
                // Levels are 10, 20 and 30, so the predicate level >= 20 keeps the rows with ids 2
                // and 3. Misuse tries assigning Name, calling GetTable with no argument, and
                // calling it with a Database; each is expected to raise an error.
                state.DoString(@"
                    function Build()
                        local db = TordeZo.Database.New('GameDB')
                        local t = TordeZo.Table.New('Player', 'id')
                        db:AddTable(t)
                        for i = 1, 3 do
                            local row = TordeZo.Data.New()
                            row:Set('id', tostring(i))
                            row:Set('level', tostring(i * 10))
                            t:Insert(row)
                        end
                        return db:Select('Player', function(r) return r:GetInt('level') >= 20 end), db
                    end
                    function Misuse(db)
                        local readOnly = pcall(function() db.Name = 'other' end)
                        local count = pcall(function() db:GetTable() end)
                        local kind = pcall(function() db:GetTable(db) end)
                        return readOnly, count, kind, db.Name
                    end");

                var build = state.GetFunction("Build");
                build.BeginPCall();
                build.PCall();
                // Results are read in the order Build returned them: the selected list first, then
                // the database.
                var selected = (IList<IData>)build.CheckObject(typeof(IList<IData>));
                var db = (Database)build.CheckObject(typeof(Database));
                build.EndPCall();
                Assert.Equal(new[] { "2", "3" }, new List<IData>(selected).ConvertAll(r => ((Data)r).GetString("id")));

                // Running Misuse twice checks that the failed calls leave the state and the
                // database usable; Name stays GameDB both times.
                for (int i = 0; i < 2; i++)
                {
                    var misuse = state.GetFunction("Misuse");
                    misuse.BeginPCall();
                    misuse.PushObject(db);
                    misuse.PCall();
                    Assert.False(misuse.CheckBoolean());
                    Assert.False(misuse.CheckBoolean());
                    Assert.False(misuse.CheckBoolean());
                    Assert.Equal("GameDB", misuse.CheckString());
                    misuse.EndPCall();
                }
            }
        }
    }
}
