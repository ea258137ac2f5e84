// Stand-in for SHDocVw, Internet Explorer's automation library, which these machines lack.
// It holds only what IEConnector calls. The open browser windows are read from the text file
// named by the environment variable SHDOCVW_WINDOWS, one window a line: its address, a tab,
// its title. No variable or no file means no windows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace SHDocVw
{
    public interface InternetExplorer
    {
        string LocationURL { get; }
        string LocationName { get; }
    }

    public interface ShellWindows : IEnumerable
    {
        int Count { get; }
    }

    public class ShellWindowsClass : ShellWindows
    {
        private List<InternetExplorer> _windows = new List<InternetExplorer>();

        public ShellWindowsClass()
        {
            string file = Environment.GetEnvironmentVariable("SHDOCVW_WINDOWS");
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split('\t');
                if (parts[0] != "")
                {
                    _windows.Add(new Window(parts[0], parts.Length > 1 ? parts[1] : ""));
                }
            }
        }

        public int Count
        {
            get { return _windows.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return _windows.GetEnumerator();
        }

        private class Window : InternetExplorer
        {
            private string _url;
            private string _name;

            public Window(string url, string name)
            {
                _url = url;
                _name = name;
            }

            public string LocationURL
            {
                get { return _url; }
            }

            public string LocationName
            {
                get { return _name; }
            }
        }
    }
}
