/*
 * Downloads and parses the HTML page at the constructor's URL with HtmlAgilityPack, keeping the
 * result in a field; GetPlaylists triggers the load through SetUrlAsync.
 */
using HtmlAgilityPack;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IF.Lastfm.Core.Parser
{
    public class PlaylistParser
    {
        readonly string _url;
        readonly HtmlWeb _web;
        /// <summary>
        /// Null until a load succeeds.
        /// </summary>
        HtmlDocument _htmlDoc;

        public PlaylistParser(string url)
        {
            _url = url;
            _web = new HtmlWeb();
        }

        public async Task GetPlaylists()
        {
            await SetUrlAsync(_url);

            var ret = new List<string>();
        }

        /// <summary>
        /// Returns false instead of throwing when loading fails, leaving any earlier document
        /// unchanged.
        /// </summary>
        async Task<bool> SetUrlAsync(string url)
        {
            try
            {
                _htmlDoc = await _web.LoadFromWebAsync(url);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
