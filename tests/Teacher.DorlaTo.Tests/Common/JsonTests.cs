/*
 * Checks the JSON text that DynamicJsonObject and JsonHelper produce, and reading an array back.
 */
using DorlaTo.Common.Json;
using Xunit;

namespace DorlaTo.Tests.CommonHelpers
{
    /// <summary>
    /// Messages to the web pages are JSON objects built member by member.
    /// </summary>
    public class JsonTests
    {
        [Fact]
        public void DynamicJsonObjectWritesItsMembersAsJson()
        {
            dynamic init = new DynamicJsonObject();
            // Built with a null argument, the object still starts empty and takes members like the
            // parameterless one.
            dynamic doc = new DynamicJsonObject(null);
            init.type = "init";
            init.silent = true;
            doc.title = "Lesson";
            init.docMetadata = doc;
            // Members come out in the order they were set, true is written as a JSON literal, and
            // the nested object is written inline, not as a string.
            Assert.Equal("{\"type\":\"init\",\"silent\":true,\"docMetadata\":{\"title\":\"Lesson\"}}", (string)init.ToString());
            Assert.Equal("Lesson", (string)init.docMetadata.title);
        }

        [Fact]
        public void EditMessageHasActionAndArguments()
        {
            Assert.Equal("{\"action\":\"save\",\"arguments\":[\"a\",\"b\"]}", new JsonHelper().makeEditMsg("save", new[] { "a", "b" }));
            Assert.Equal(3, JsonHelper.GetObjectByJson<int[]>("[1,2,3]").Length);
        }
    }
}
