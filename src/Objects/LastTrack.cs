/*
 * Holds a track's artist name and title as two settable strings.
 */
namespace IF.Lastfm.Core.Objects
{
    public class LastTrack
    {
        public string ArtistName { get; set; }

        public string Name { get; set; }
    }
}
