using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace StaticData
{
    public class weapon
    {
        public int id;
    }

    public class box
    {
        public int id;
        public int? gold_min;
        public int? gold_max;
        /// <summary>Seconds to wait before the box opens for free.</summary>
        public int? open_time;
        public int? open_cost;
    }

    public class levelup
    {
        public int id;
        public float? box_gold_mult;
    }

    /// <summary>
    /// The game's static tables, keyed by record id. Read once, on first use, from StaticDb.json
    /// beside this assembly: an object with one list of records per table.
    /// </summary>
    public class StaticDb
    {
        public static readonly StaticDb Instance;
        static readonly JsonSerializerOptions s_options = new JsonSerializerOptions() { IncludeFields = true };

        public Dictionary<int, weapon> weapon;
        public Dictionary<int, box> box;
        public Dictionary<int, levelup> levelup;

        static StaticDb()
        {
            string path = Path.Combine(Path.GetDirectoryName(typeof(StaticDb).Assembly.Location), "StaticDb.json");
            using (JsonDocument document = JsonDocument.Parse(File.ReadAllText(path)))
            {
                JsonElement root = document.RootElement;
                Instance = new StaticDb()
                {
                    weapon = Table<weapon>(root, "weapon", record => record.id),
                    box = Table<box>(root, "box", record => record.id),
                    levelup = Table<levelup>(root, "levelup", record => record.id),
                };
            }
        }

        private static Dictionary<int, T> Table<T>(JsonElement root, string name, Func<T, int> id)
        {
            return root.GetProperty(name).Deserialize<List<T>>(s_options).ToDictionary(id);
        }
    }
}
