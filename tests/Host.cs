using Stubs;
using torneTec.PlatformObjects;

namespace DS1005.Tests
{
    /// <summary>
    /// Does the host's part: creates the platform and plugs a board with the given device properties.
    /// </summary>
    internal static class Host
    {
        public static DS1005Platform Platform(params (string Name, object Value)[] properties)
        {
            var board = new BoardDevice();
            foreach (var property in properties)
            {
                board.SetProperty(property.Name, property.Value);
            }

            var platform = new DS1005Platform { Name = "SampleDS1005", UniqueName = "SampleDS1005" };
            platform.Plug(board, null);
            return platform;
        }
    }
}
