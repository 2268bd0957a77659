/*
 * Checks that the game's JSON parser turns text into Data trees. Values come back as strings,
 * arrays as lists of IData, and each bare value sits under "Value". Parsing runs as an enumerator,
 * stepped until it ends, that hands its result to a callback.
 */
using System.Collections.Generic;
using TordeZo;
using VelbeRex.CYTERIA;
using Xunit;

namespace VelbeRex.Tests
{
    public class JSONTests
    {
        /// <summary>
        /// Holds a number, an escaped quote, a string array, an object holding an array of objects,
        /// and an empty string.
        /// </summary>
        const string Text = "{\"id\": 7, \"name\": \"Ann \\\"A\\\"\", \"tags\": [\"x\", \"y\"], \"team\": {\"rows\": [{\"n\": \"1\"}]}, \"empty\": \"\"}";

        static void AssertModel(Data data)
        {
            // Numbers are kept as text: 7 reads back as "7", while GetInt turns "1" into 1.
            Assert.Equal("7", data.Get("id"));
            Assert.Equal("Ann \"A\"", data.GetString("name"));
            var tags = data.Get<List<IData>>("tags");
            Assert.Equal(new[] { "x", "y" }, tags.ConvertAll(t => (string)t.Get("Value")));
            var rows = data.Get<Data>("team").Get<List<IData>>("rows");
            Assert.Equal(1, ((Data)rows[0]).GetInt("n"));
            // An empty string gives no entry, so Keys lists the other four keys in the order they
            // appear in the text.
            Assert.Null(data.Get("empty"));
            Assert.Equal(new[] { "id", "name", "tags", "team" }, data.Keys);
        }

        [Fact]
        public void JsonParsesIntoDataAndListsWithTheGameParser()
        {
            StartHelper.ForgetUnfinished();
            Data parsed = null;
            StartHelper.Parse(Text, d => parsed = d);
            AssertModel(parsed);
        }

        [Fact]
        public void MalformedJsonGivesAnEmptyData()
        {
            StartHelper.ForgetUnfinished();
            Data parsed = null;
            var parse = JSONParser.Parse("{\"a\": \"b", d => parsed = d);
            // Steps the parse until MoveNext returns false, at most a million steps, yielding the
            // thread between them.
            for (int i = 0; i < 1000000 && parse.MoveNext(); i++) System.Threading.Thread.Yield();
            Assert.Empty(parsed.Keys);

            // Too many closing brackets is logged and gives an empty Data; the next parse runs, and
            // holds an array inside an array in a Data under "Value".
            var got = new List<Data>();
            foreach (string text in new[] { "{\"a\": \"b\"}}", "{\"grid\": [[\"b\"]]}" })
            {
                parse = JSONParser.Parse(text, got.Add);
                for (int i = 0; i < 1000000 && parse.MoveNext(); i++) System.Threading.Thread.Yield();
            }
            Assert.Empty(got[0].Keys);
            // The inner array is itself an IData whose list sits under "Value".
            var inner = (List<IData>)got[1].Get<List<IData>>("grid")[0].Get("Value");
            Assert.Equal("b", inner[0].Get("Value"));
        }
    }
}
