/*
 * Loads an ini file into memory once, at construction, as case-insensitive sections of
 * case-insensitive keys. GetValue and SetValue work only on that map. Save rewrites the whole file
 * from the map, dropping comments, blank lines and empty sections. Keys above any [section] header
 * belong to the section named "", which Save writes without a header.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace QUAMERA
{
    /// <summary>
    /// A plain ini file: [section] lines and key=value lines.
    /// </summary>
    public class IniFile
    {
        readonly string _path;
        readonly Dictionary<string, Dictionary<string, string>> _sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public IniFile(string path)
        {
            _path = path;
            // A missing file gives an empty map, so GetValue returns its defaults until Save
            // creates the file.
            if (!File.Exists(path)) return;
            Dictionary<string, string> section = Section("");
            foreach (string line in File.ReadAllLines(path).Select(l => l.Trim()))
            {
                // Only the first '=' splits a line, so "a = b = c" gives key "a" and value "b =
                // c". A repeated key keeps its last value.
                if (line.StartsWith("[") && line.EndsWith("]")) section = Section(line.Substring(1, line.Length - 2));
                else if (line.Contains("=")) section[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
            }
        }

        Dictionary<string, string> Section(string name)
        {
            if (!_sections.ContainsKey(name)) _sections[name] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            return _sections[name];
        }

        public string GetValue(string section, string key, string defaultValue)
        {
            return _sections.TryGetValue(section, out var keys) && keys.TryGetValue(key, out var value) ? value : defaultValue;
        }

        public void SetValue(string section, string key, string value)
        {
            Section(section)[key] = value;
        }

        public void Save()
        {
            List<string> lines = new List<string>();
            foreach (var section in _sections.Where(s => s.Value.Count > 0))
            {
                if (section.Key != "") lines.Add("[" + section.Key + "]");
                lines.AddRange(section.Value.Select(kv => kv.Key + "=" + kv.Value));
            }
            File.WriteAllLines(_path, lines);
        }
    }
}
