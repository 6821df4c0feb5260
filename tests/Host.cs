using System.Collections.Generic;
using Stubs;
using torneTec.Common.InterfaceDefinitions.DeviceInterfacesLib;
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

    /// <summary>
    /// A device with properties only: no sub-device support and no version stream.
    /// </summary>
    internal class PropertiesOnlyDevice : IDeviceProperties
    {
        private readonly Dictionary<string, object> m_properties = new Dictionary<string, object>();

        public bool GetProperty(string name, out object value)
        {
            return m_properties.TryGetValue(name, out value);
        }

        public void SetProperty(string name, object value)
        {
            m_properties[name] = value;
        }
    }
}
