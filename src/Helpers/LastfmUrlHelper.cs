/*
 * Turns an absolute URL into a LastTrack holding only URL-decoded artist and track names. It
 * returns null when the URL is not absolute or when "music" is neither the first path segment nor
 * the second after a two-character one.
 */
using System;
using System.Web;
using IF.Lastfm.Core.Objects;

namespace IF.Lastfm.Core.Helpers
{
    public static class LastfmUrlHelper
    {
        private const string MusicSegment = "music";
        private const int LanguageSegmentLength = 2;

        public static LastTrack ParseTrackUrl(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
            {
                return null;
            }

            var segments = uri.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            var musicIndex = GetMusicSegmentIndex(segments);
            // At least two segments must follow "music": /music/A/_/T gives index 0 and length 4
            // and passes, while /music/A gives 2 and fails.
            if (musicIndex < 0 || segments.Length - musicIndex < 3)
            {
                return null;
            }

            return new LastTrack
            {
                ArtistName = HttpUtility.UrlDecode(segments[musicIndex + 1]),
                Name = HttpUtility.UrlDecode(segments[segments.Length - 1])
            };
        }

        private static int GetMusicSegmentIndex(string[] segments)
        {
            if (segments.Length > 0 && IsMusicSegment(segments[0]))
            {
                return 0;
            }

            if (segments.Length > 1
                && segments[0].Length == LanguageSegmentLength
                && IsMusicSegment(segments[1]))
            {
                return 1;
            }

            return -1;
        }

        private static bool IsMusicSegment(string segment)
        {
            return segment.Equals(MusicSegment, StringComparison.OrdinalIgnoreCase);
        }
    }
}
