/*
 * Loads the names once, on construction, from the Config/Names text asset and hands out one of
 * them at random.
 */
using System;
using System.Collections.Generic;
using Common;
using UnityEngine;

namespace Client.Data
{
    /// <summary>
    /// Player names from the text file Config/Names, one a line.
    /// </summary>
    public class NameConfigMgr : Singleton<NameConfigMgr>
    {
        public NameConfigMgr()
        {
            TextAsset asset = Resources.Load("Config/Names") as TextAsset;
            // Trimming also removes a trailing carriage return, and blank lines are dropped, so
            // each entry is a non-empty name.
            foreach (string line in asset.text.Split('\n'))
            {
                if (line.Trim().Length > 0)
                    m_names.Add(line.Trim());
            }
        }

        public string GetRandomName()
        {
            // Random.Next(Count) gives an index from 0 to Count - 1, with each name equally
            // likely.
            return m_names[m_random.Next(m_names.Count)];
        }

        private readonly List<string> m_names = new List<string>();
        private readonly Random m_random = new Random();
    }
}
