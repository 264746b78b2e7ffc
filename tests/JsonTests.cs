/*
 * Turns a JSONObject holding a string with escaped quotes, an integer and a nested JSONArray into
 * text and parses it back, checking key order, value types and the nested array. It also checks
 * that an array parsed from its own text prints the same again.
 */
using System.JSON;
using Xunit;

namespace MockExamClient.Tests
{
    public class JsonTests
    {
        [Fact]
        public void ObjectAndArrayRoundTripKeepKeysAndValues()
        {
            JSONArray buttons = new JSONArray();
            buttons.Add("播放");
            buttons.Add(2);
            JSONObject json = new JSONObject();
            json.Add("title", "发音要点 \"a\"");
            json.Add("count", 3);
            json.Add("buttons", buttons);

            JSONObject back = JSONObject.FromObject(json.ToString());

            // Keys are compared as a sequence, so the parse must keep insertion order.
            Assert.Equal(new[] { "title", "count", "buttons" }, back.Keys);
            Assert.Equal("发音要点 \"a\"", back["title"]);
            Assert.Equal(3, back["count"]);
            JSONArray backButtons = Assert.IsType<JSONArray>(back["buttons"]);
            Assert.Equal(new object[] { "播放", 2 }, backButtons);
            Assert.Equal(buttons.ToString(), new JSONArray().FromObject(buttons.ToString()).ToString());
        }
    }
}
