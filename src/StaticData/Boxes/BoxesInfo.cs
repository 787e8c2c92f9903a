/*
 * Describes the rewards of each box type: ranges of gold, money and weapon counts, counts per
 * grade for vehicles and custom items, and a weighted list of weapon ids. GetByBoxId builds a
 * static table for box ids 1 to 6 on its first call, through InitBoxList, and serves every later
 * lookup from it. The base gold range is copied from StaticDb's box records when the table is
 * built, and CalcGoldMin and CalcGoldMax scale it by a per-level multiplier. CaclPrice works apart
 * from the table: it prices opening a box early from the time left and the box record.
 */
using System.Collections.Generic;

namespace StaticData.Boxes
{
    public class BoxesInfo
    {
        /// <summary>
        /// In the built table these counts grow with the box id; for example, box 3 has 10, 3 and
        /// 1, and box 6 has 135, 80 and 50.
        /// </summary>
        public class Grades
        {
            public int m_commonCount;
            public int m_rareCount;
            public int m_legendaryCount;
        }

        /// <summary>
        /// Every box in the table lists one weapon, with a chance of 1.
        /// </summary>
        public class WeaponInfo
        {
            public int m_weaponId;
            public float m_chance;
        }

        /// <summary>
        /// Base gold, before level scaling, copied from StaticDb.Instance.box[id] when the table is
        /// built; code outside the assembly reads it through CalcGoldMin and CalcGoldMax.
        /// </summary>
        internal int m_goldMin;
        internal int m_goldMax;

        /// <summary>
        /// Boxes 4 to 6 set both bounds to 0.
        /// </summary>
        public int m_moneyMin;
        public int m_moneyMax;
        public Grades m_vehicles;
        public Grades m_customItems;

        public int m_weaponsMin;
        public int m_weaponsMax;
        public WeaponInfo[] m_weapons;

        /// <summary>
        /// Multiplies the base by the box_gold_mult of the levelup record for level and truncates
        /// toward zero. For example, a base of 10 with a multiplier of 1.25 gives 12.5, returned as
        /// 12.
        /// </summary>
        public int CalcGoldMin(int level)
        {
            return (int)(m_goldMin * StaticDb.Instance.levelup[level].box_gold_mult.Value);
        }
        /// <summary>
        /// Uses the same multiplier as CalcGoldMin, so both bounds scale together for a given
        /// level.
        /// </summary>
        public int CalcGoldMax(int level)
        {
            return (int)(m_goldMax * StaticDb.Instance.levelup[level].box_gold_mult.Value);
        }

        /// <summary>
        /// Stays null until the first GetByBoxId call; InitBoxList is the only place that assigns
        /// it.
        /// </summary>
        static Dictionary<int, BoxesInfo> s_boxesById;
        /// <summary>
        /// Guards only the null check and the build; the lookup after it runs outside the lock.
        /// </summary>
        static readonly object s_boxesLock = new object();
        /// <summary>
        /// Builds the table lazily on first call, and returns null for an unknown id rather than
        /// throwing. The null check and build are locked, so concurrent first calls build it once
        /// and read it only when it is full.
        /// </summary>
        public static BoxesInfo GetByBoxId(int id)
        {
            lock (s_boxesLock)
            {
                if (s_boxesById == null)
                {
                    InitBoxList();
                }
            }
            BoxesInfo info = null;
            s_boxesById.TryGetValue(id, out info);
            return info;
        }

        /// <summary>
        /// <param name="sec2Open">Время которое осталось до того как можно будет открыть ящик</param>
        /// </summary>
        public static int CaclPrice(int sec2Open, box boxRecord)
        {
            // A box with open_time 0 costs nothing and returns before the division.
            if (boxRecord.open_time.Value==0)
            {
                return 0;
            }
            // The cast to float keeps the division from truncating to 0. For example, 1800 seconds
            // left of 3600 gives 0.5.
            float timeLeftShare = (float)sec2Open / boxRecord.open_time.Value;
            // With open_cost 50 and a share of 0.5 the total is 25; it is truncated, and nothing
            // caps it when sec2Open exceeds open_time.
            int total = (int)(boxRecord.open_cost.Value * timeLeftShare);
            // Any box with a nonzero open_time costs at least 1. For example, 10 seconds of 3600
            // with cost 50 gives 0.14, truncated to 0, and then raised to 1; zero or negative time
            // left also ends here.
            if (total <= 0)
            {
                total = 1;
            }
            return total;
        }

        /// <summary>
        /// Called only from GetByBoxId while the lock is held. It fills the dictionary with six
        /// fixed entries, reading gold bounds from StaticDb box records 1 to 6.
        /// </summary>
        private static void InitBoxList()
        {
            // Dictionary.Add throws on a duplicate key, so each box id can be added only once.
            s_boxesById = new Dictionary<int,BoxesInfo>();

            BoxesInfo newInfo;

            // Box 1 is the smallest: at most 3 money, one common vehicle and custom item, and 0 or
            // 1 weapon.
            newInfo = new BoxesInfo()
                    {
                        m_goldMin = StaticDb.Instance.box[1].gold_min.Value,
                        m_goldMax = StaticDb.Instance.box[1].gold_max.Value,
                        m_moneyMin = 0,
                        m_moneyMax = 3,
                        m_vehicles = new Grades()
                        {
                            m_commonCount = 1,
                            m_rareCount = 0,
                            m_legendaryCount = 0,
                        },
                        m_customItems = new Grades()
                        {
                            m_commonCount = 1,
                            m_rareCount = 0,
                            m_legendaryCount = 0,
                        },
                        m_weaponsMin = 0,
                        m_weaponsMax = 1,
                        m_weapons = new WeaponInfo[1]
                        {
                            new WeaponInfo()
                            {
                                m_chance = 1,
                                m_weaponId = 36,
                            }
                        }
                    };
            // Each key matches the StaticDb box index its gold came from, so box id N always pairs
            // with box[N].
            s_boxesById.Add(1,newInfo);

            newInfo = new BoxesInfo()
                    {
                        m_goldMin = StaticDb.Instance.box[2].gold_min.Value,
                        m_goldMax = StaticDb.Instance.box[2].gold_max.Value,
                        m_moneyMin = 3,
                        m_moneyMax = 10,
                        m_vehicles = new Grades()
                        {
                            m_commonCount = 5,
                            m_rareCount = 1,
                            m_legendaryCount = 0,
                        },
                        m_customItems = new Grades()
                        {
                            m_commonCount = 3,
                            m_rareCount = 1,
                            m_legendaryCount = 0,
                        },
                        m_weaponsMin = 1,
                        m_weaponsMax = 5,
                        m_weapons = new WeaponInfo[1]
                        {
                            new WeaponInfo()
                            {
                                m_chance = 1,
                                m_weaponId = 32,
                            }
                        }
                    };
            s_boxesById.Add(2,newInfo);
            
            newInfo = new BoxesInfo()
                    {
                        m_goldMin = StaticDb.Instance.box[3].gold_min.Value,
                        m_goldMax = StaticDb.Instance.box[3].gold_max.Value,
                        m_moneyMin = 10,
                        m_moneyMax = 30,
                        m_vehicles = new Grades()
                        {
                            m_commonCount = 10,
                            m_rareCount = 3,
                            m_legendaryCount = 1,
                        },
                        m_customItems = new Grades()
                        {
                            m_commonCount = 10,
                            m_rareCount = 3,
                            m_legendaryCount = 1,
                        },
                        m_weaponsMin = 4,
                        m_weaponsMax = 10,
                        m_weapons = new WeaponInfo[1]
                        {
                            new WeaponInfo()
                            {
                                m_chance = 1,
                                m_weaponId = 32,
                            }
                        }
                    };
            s_boxesById.Add(3,newInfo);

            // From box 4 on, the money range is 0 to 0 while the grade counts keep growing.
            newInfo = new BoxesInfo()
                    {
                        m_goldMin = StaticDb.Instance.box[4].gold_min.Value,
                        m_goldMax = StaticDb.Instance.box[4].gold_max.Value,
                        m_moneyMin = 0,
                        m_moneyMax = 0,
                        m_vehicles = new Grades()
                        {
                            m_commonCount = 15,
                            m_rareCount = 10,
                            m_legendaryCount = 3,
                        },
                        m_customItems = new Grades()
                        {
                            m_commonCount = 15,
                            m_rareCount = 10,
                            m_legendaryCount = 3,
                        },
                        m_weaponsMin = 4,
                        m_weaponsMax = 10,
                        m_weapons = new WeaponInfo[1]
                        {
                            new WeaponInfo()
                            {
                                m_chance = 1,
                                m_weaponId = 32,
                            }
                        }
                    };
            s_boxesById.Add(4,newInfo);

            newInfo = new BoxesInfo()
                    {
                        m_goldMin = StaticDb.Instance.box[5].gold_min.Value,
                        m_goldMax = StaticDb.Instance.box[5].gold_max.Value,
                        m_moneyMin = 0,
                        m_moneyMax = 0,
                        m_vehicles = new Grades()
                        {
                            m_commonCount = 40,
                            m_rareCount = 25,
                            m_legendaryCount = 15,
                        },
                        m_customItems = new Grades()
                        {
                            m_commonCount = 40,
                            m_rareCount = 25,
                            m_legendaryCount = 15,
                        },
                        m_weaponsMin = 10,
                        m_weaponsMax = 40,
                        m_weapons = new WeaponInfo[1]
                        {
                            new WeaponInfo()
                            {
                                m_chance = 1,
                                m_weaponId = 32,
                            }
                        }
                    };
            s_boxesById.Add(5,newInfo);

            // Box 6 has the largest counts in the table: 135, 80 and 50 per grade, and 20 to 60
            // weapons.
            newInfo = new BoxesInfo()
                    {
                        m_goldMin = StaticDb.Instance.box[6].gold_min.Value,
                        m_goldMax = StaticDb.Instance.box[6].gold_max.Value,
                        m_moneyMin = 0,
                        m_moneyMax = 0,
                        m_vehicles = new Grades()
                        {
                            m_commonCount = 135,
                            m_rareCount = 80,
                            m_legendaryCount = 50,
                        },
                        m_customItems = new Grades()
                        {
                            m_commonCount = 135,
                            m_rareCount = 80,
                            m_legendaryCount = 50,
                        },
                        m_weaponsMin = 20,
                        m_weaponsMax = 60,
                        m_weapons = new WeaponInfo[1]
                        {
                            new WeaponInfo()
                            {
                                m_chance = 1,
                                m_weaponId = 32,
                            }
                        }
                    };
            s_boxesById.Add(6,newInfo);
        }
    }
}
