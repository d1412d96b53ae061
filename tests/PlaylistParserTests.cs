/*
 * Runs the playlist parser against a local HttpListener to check it sends a GET for the given
 * path, and against loopback port 1 to check a failed download raises nothing.
 */
using System.Net;
using System.Text;
using System.Threading.Tasks;
using IF.Lastfm.Core.Parser;
using Xunit;

namespace IF.Lastfm.Core.Tests
{
    public class PlaylistParserTests
    {
        /// <summary>
        /// The timeout keeps a request that never arrives from hanging the test.
        /// </summary>
        [Fact(Timeout = 10000)]
        public async Task GetPlaylists_DownloadsThePage()
        {
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:47613/");
                listener.Start();

                // Started but not awaited, so its request is the one GetContextAsync receives
                // below.
                var call = new PlaylistParser("http://127.0.0.1:47613/user/cher/playlists").GetPlaylists();
                var context = await listener.GetContextAsync();
                var page = Encoding.UTF8.GetBytes("<html><body>playlists</body></html>");
                context.Response.OutputStream.Write(page, 0, page.Length);
                // Closing the response ends it, letting the pending call finish.
                context.Response.Close();
                await call;

                Assert.Equal("GET", context.Request.HttpMethod);
                Assert.Equal("/user/cher/playlists", context.Request.Url.AbsolutePath);
            }
        }

        [Fact]
        public async Task GetPlaylists_FailedDownload_IsSwallowed()
        {
            var parser = new PlaylistParser("http://127.0.0.1:1/");

            Assert.Null(await Record.ExceptionAsync(() => parser.GetPlaylists()));
        }
    }
}
