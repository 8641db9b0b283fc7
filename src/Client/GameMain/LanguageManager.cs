using System;
using System.Collections.Generic;
using Common;
using UnityEngine;

namespace Client.GameMain
{
    /// <summary>
    /// The client's texts, from Config/Language: one text a line as id, key and text, split by
    /// tabs. An unknown id or key gives an empty text.
    /// </summary>
    public class LanguageManager : Singleton<LanguageManager>
    {
        public LanguageManager()
        {
            TextAsset asset = Resources.Load("Config/Language") as TextAsset;
            foreach (string line in asset.text.Split('\n'))
            {
                string[] parts = line.TrimEnd('\r').Split('\t', 3);
                if (parts.Length < 3)
                    continue;
                m_byId[int.Parse(parts[0])] = parts[2];
                m_byDesc[parts[1]] = parts[2];
            }
        }

        public string GetLabelById(int id)
        {
            string text;
            return m_byId.TryGetValue(id, out text) ? text : string.Empty;
        }

        public string GetLabelByDesc(string desc)
        {
            string text;
            return m_byDesc.TryGetValue(desc, out text) ? text : string.Empty;
        }

        private readonly Dictionary<int, string> m_byId = new Dictionary<int, string>();
        private readonly Dictionary<string, string> m_byDesc = new Dictionary<string, string>(StringComparer.Ordinal);
    }
}
