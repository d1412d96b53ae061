/*
 * Prints the artist and title parsed from the first command-line argument, or a notice, then runs
 * the playlist parser on the same address.
 */
using System;
using System.Threading.Tasks;
using IF.Lastfm.Core.Helpers;
using IF.Lastfm.Core.Parser;

namespace IF.Lastfm.Core.Example
{
    public class Program
    {
        public static async Task Main(string[] args)
        {
            // No argument throws IndexOutOfRangeException.
            var address = args[0];
            var track = LastfmUrlHelper.ParseTrackUrl(address);
            Console.WriteLine(track == null
                ? address + " is not a track address"
                : track.ArtistName + " - " + track.Name);

            await new PlaylistParser(address).GetPlaylists();
        }
    }
}
