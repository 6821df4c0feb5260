// Stand-in for the DS1005 board: it keeps the board's device properties, reports each change, and
// holds the IO boards plugged into it and its version information.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using torneTec.Common.InterfaceDefinitions.DeviceInterfacesLib;
using torneTec.InterfaceDefinitions.PlatformManagement.PlatformInterfaces;
using torneTec.PlatformManagement.Automation;

namespace Stubs
{
    public class BoardDevice : IDeviceProperties, ISubDeviceFactorySupport, IDeviceVersionStream, INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> m_properties = new Dictionary<string, object>();

        private readonly IOBoardCollection m_ioBoards = new IOBoardCollection();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads a board from plain Name=Value lines: a whole number, a decimal number or true/false
        /// is stored typed, anything else as text.
        /// </summary>
        public static BoardDevice Load(string path)
        {
            var board = new BoardDevice();
            foreach (string line in File.ReadAllLines(path))
            {
                int split = line.IndexOf('=');
                if (split > 0)
                {
                    board.m_properties[line.Substring(0, split).Trim()] = Parse(line.Substring(split + 1).Trim());
                }
            }

            return board;
        }

        public bool GetProperty(string name, out object value)
        {
            return m_properties.TryGetValue(name, out value);
        }

        public void SetProperty(string name, object value)
        {
            m_properties[name] = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public void GetSubDeviceFactory(out object factory)
        {
            factory = m_ioBoards;
        }

        public void GetVersionStream(out object stream)
        {
            GetProperty("VersionInformation", out stream);
        }

        private static object Parse(string text)
        {
            int whole;
            double number;
            bool flag;
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out whole))
            {
                return whole;
            }

            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return number;
            }

            if (bool.TryParse(text, out flag))
            {
                return flag;
            }

            return text;
        }
    }

    /// <summary>
    /// The board's sub-device factory: the IO boards plugged into it.
    /// </summary>
    public class IOBoardCollection : IIOPlatforms, IPmIOPlatforms
    {
        private readonly List<IIOBoard> m_boards = new List<IIOBoard>();

        public void Add(IIOBoard board)
        {
            m_boards.Add(board);
        }

        public bool Contains(string name)
        {
            return m_boards.Exists(board => board.Name == name);
        }

        public IEnumerator GetEnumerator()
        {
            return m_boards.GetEnumerator();
        }
    }

    public class IOBoard : IIOBoard
    {
        public IOBoard(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
