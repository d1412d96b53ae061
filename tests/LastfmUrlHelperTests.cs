/*
 * Checks that a track address yields its artist and title, and that addresses without a music path
 * and a track part give null.
 */
using IF.Lastfm.Core.Helpers;
using Xunit;

namespace IF.Lastfm.Core.Tests
{
    public class LastfmUrlHelperTests
    {
        [Fact]
        public void ParseTrackUrl_TrackAddress_GivesArtistAndTitle()
        {
            var track = LastfmUrlHelper.ParseTrackUrl("https://www.last.fm/music/Cher/_/Believe");

            Assert.Equal("Cher", track.ArtistName);
            Assert.Equal("Believe", track.Name);
        }

        /// <summary>
        /// A language segment before music is skipped, an album name may replace the underscore
        /// while the title stays last, and plus and %27 decode to a space and an apostrophe.
        /// </summary>
        [Theory]
        [InlineData("https://www.last.fm/de/music/Cher/_/Believe", "Cher", "Believe")]
        [InlineData("https://www.last.fm/music/Cher/Believe+Album/Believe", "Cher", "Believe")]
        [InlineData("https://www.last.fm/music/Guns+N%27+Roses/_/Don%27t+Cry", "Guns N' Roses", "Don't Cry")]
        public void ParseTrackUrl_PrefixAlbumAndEscapes(string url, string artist, string title)
        {
            var track = LastfmUrlHelper.ParseTrackUrl(url);

            Assert.Equal(artist, track.ArtistName);
            Assert.Equal(title, track.Name);
        }

        /// <summary>
        /// A user path and a music path with no track part both count as non-track addresses.
        /// </summary>
        [Theory]
        [InlineData("not a url")]
        [InlineData("https://www.last.fm/user/Cher/_/Believe")]
        [InlineData("https://www.last.fm/music/Cher")]
        public void ParseTrackUrl_NoTrackAddress_GivesNull(string url)
        {
            Assert.Null(LastfmUrlHelper.ParseTrackUrl(url));
        }
    }
}
