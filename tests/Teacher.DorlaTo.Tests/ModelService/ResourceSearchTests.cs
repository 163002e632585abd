/*
 * Tests the public resource search against the test server's store. Three resources are seeded,
 * two of them in chapter c1. The search is expected to return null while the network state is
 * offline. Once online, a page size of one and page 2 yields the second c1 resource, and the total
 * count still covers both c1 resources. A title keyword narrows the result to the matching lesson.
 */
using System.Linq;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.Platform.Core.App;
using DorlaTo.Tests.Server;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DorlaTo.Tests.ModelService
{
    /// <summary>
    /// The resource search of 031 through the web client against the stand-in server.
    /// </summary>
    [Collection("Platform")]
    public class ResourceSearchTests : IClassFixture<ServerFixture>
    {
        private class TestApp : AppBase
        {
        }

        private readonly ServerFixture _fixture;

        public ResourceSearchTests(ServerFixture fixture)
        {
            _fixture = fixture;
            // Constructed only for what the AppBase constructor does; the instance is not kept.
            new TestApp();
        }

        [Fact]
        public void PublicResourcesOfAChapterArePagedAndNotAskedForOffline()
        {
            foreach (var r in new[] { new { id = "r1", ch = "c1", title = "Lesson one" }, new { id = "r2", ch = "c1", title = "Lesson two" }, new { id = "r3", ch = "c2", title = "Lesson three" } })
                _fixture.Server.Store.Add("resources", new JObject { ["resource_id"] = r.id, ["res_type"] = "20", ["chapter_id"] = r.ch, ["title"] = r.title });

            // State 0 makes the search return null with no result at all; state 1 must be set
            // before the online queries below.
            MyApp.NetworkContext.SetNetworkState(0);
            Assert.Null(ResourceSearchService.GetPublicResource(1, 10, "", "", "c1", "", "", "", "", "", ""));

            MyApp.NetworkContext.SetNetworkState(1);
            // Page 2 at one item per page over the two c1 resources gives r2. _APP_RESULT_COUNT
            // still reports the chapter total of 2, not the page length.
            var page2 = ResourceSearchService.GetPublicResource(2, 1, "", "", "c1", "", "", "", "", "", "");
            // The fourth argument filters titles within chapter c1, so "two" keeps only "Lesson
            // two".
            var found = ResourceSearchService.GetPublicResource(1, 10, "", "two", "c1", "", "", "", "", "", "");

            Assert.Equal(2, page2._APP_RESULT_COUNT);
            Assert.Equal(new[] { "r2" }, page2._APP_RESULT_LIST.Select(r => r.resource_id).ToArray());
            Assert.Equal(new[] { "Lesson two" }, found._APP_RESULT_LIST.Select(r => r.title).ToArray());
        }
    }
}
