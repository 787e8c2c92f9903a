/*
 * Builds, once per process, a static table of weapon bonuses and sorts them into four tiers. The
 * static constructor appends each Bonus, which pairs a weapon record read from
 * StaticDb.Instance.weapon with a bullet count, then at once calls PushTo, which files that
 * entry's index into the tier lists named by its flags. The tier lists hold positions in
 * m_bonuses, not the bonuses, so both collections must stay in step. An entry can sit in several
 * tiers or in none. Since StaticDb is read while the type initializes, it must be ready before
 * BonusDb is first touched.
 */
using System.Collections.Generic;

namespace StaticData.Bonuses
{
    /// <summary>
    /// The tiers are numbered LOW 0, MEDIUM 1, HIGHT 2 and EPIC 3 by implicit order.
    /// </summary>
    public enum EBonusType
    {
        LOW,
        MEDIUM,
        HIGHT,
        EPIC,
    }

    public class BonusDb
    {
        /// <summary>
        /// Entries are appended only in the static constructor, and an entry's position here is the
        /// id stored in the tier lists.
        /// </summary>
        public static List<Bonus> m_bonuses = new List<Bonus>();
        /// <summary>
        /// Maps each tier to the indices of its entries in m_bonuses; each index list is in the
        /// order the entries were added.
        /// </summary>
        public static Dictionary <EBonusType, List<int> > m_type2bouse = new Dictionary<EBonusType,List<int>>();

        /// <summary>
        /// Runs once, before the first use of BonusDb. Any exception thrown here, such as one from
        /// a StaticDb lookup, surfaces as a TypeInitializationException. When it ends, LOW holds 11
        /// indices, MEDIUM 14, HIGHT 9 and EPIC 4.
        /// </summary>
        static BonusDb()
        {
            // All four keys must exist before the first PushTo, because the dictionary indexer
            // throws KeyNotFoundException on a missing key.
            m_type2bouse.Add(EBonusType.LOW, new List<int>());
            m_type2bouse.Add(EBonusType.MEDIUM, new List<int>());
            m_type2bouse.Add(EBonusType.HIGHT, new List<int>());
            m_type2bouse.Add(EBonusType.EPIC, new List<int>());
            
            // The first entry takes index 0, and every block below follows the same order: Add,
            // then PushTo.
            m_bonuses.Add(new Bonus()
                          {
                              m_recordWeapon = StaticDb.Instance.weapon[14],
        						m_bulletStorage = 30
                          });
            // Index 0, for weapon 14, goes into HIGHT only.
            PushTo(false, false, true);

			m_bonuses.Add(new Bonus()
			              {
							m_recordWeapon = StaticDb.Instance.weapon[15],
							m_bulletStorage = 25
						  });
			PushTo(false, false, true);


			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[17],
							m_bulletStorage = 15
						  });
			// Weapon 17 is the third entry, index 2, so 2 is added to both the LOW and MEDIUM
			// lists.
			PushTo(true, true, false);


			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[18],
							m_bulletStorage = 8
						  });
			PushTo(true, true, false);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[19],
							m_bulletStorage = 8
						  });
			PushTo(false, true, false);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[20],
							m_bulletStorage = 12
						  });
			PushTo(false, true, true);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[21],
							m_bulletStorage = 12
						  });
			PushTo(false, false, true);


			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[22],
							m_bulletStorage = 20
						  });
			PushTo(false, true, false);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[23],
							m_bulletStorage = 14
						  });
			PushTo(true, false, false);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[24],
							m_bulletStorage = 14
						  });
			PushTo(true, false, false);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[25],
							m_bulletStorage = 12
						  });
			PushTo(false, true, false);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[26],
							m_bulletStorage = 0
						  });
			PushTo(true, false, false);


			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[27],
							m_bulletStorage = 0
						  });
			PushTo(true, false, false);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[28],
							m_bulletStorage = 0
						  });
			PushTo(true, false, false);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[29],
							m_bulletStorage = 0
						  });
			PushTo(true, false, false);



			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[30],
							m_bulletStorage = 0
						  });
			PushTo(true, false, false);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[31],
							m_bulletStorage = 0
						  });
			PushTo(true, false, false);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[32],
							m_bulletStorage = 0
						  });
			PushTo(false, false, true);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[33],
							m_bulletStorage = 0
						  });
			PushTo(false, true, false);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[34],
							m_bulletStorage = 0
						  });
			PushTo(false, true, false);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[35],
							m_bulletStorage = 8
						  });
			PushTo(false, false, true);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[36],
							m_bulletStorage = 0
						  });
			PushTo(false, true, false);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[37],
							m_bulletStorage = 0
						  });
			PushTo(false, false, true);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[38],
							m_bulletStorage = 0
						  });
			PushTo(false, false, true);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[39],
							m_bulletStorage = 40
						  });
			PushTo(false, true, false);


			// Weapon 40 is not listed, so weapon ids and indices drift apart: weapons 14 to 39 sit
			// at id minus 14, and weapon 41 sits at index 25.
			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[41],
							m_bulletStorage = 35
						  });
			PushTo(false, true, false);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[42],
							m_bulletStorage = 25
						  });
			PushTo(false,true, false);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[43],
							m_bulletStorage = 0
						  });
			PushTo(true, false, false);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[44],
							m_bulletStorage = 0
						  });
			// The fourth flag is passed only from here on; EPIC ends up holding indices 28, 29, 30
			// and 33, for weapons 44, 45, 46 and 49.
			PushTo(false, false, false,true);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[45],
							m_bulletStorage = 20
						  });
			PushTo(false, false, false,true);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[46],
							m_bulletStorage = 0
						  });
			PushTo(false, false, false,true);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[47],
							m_bulletStorage = 0
						  });
			// With every flag false, index 31, for weapon 47, is kept in m_bonuses but added to no
			// tier list, so only a direct index reaches it.
			PushTo(false, false, false, false);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[48],
							m_bulletStorage = 38
						  });
			PushTo(false, true, false, false);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[49],
							m_bulletStorage = 8
						  });
			PushTo(false, false, false, true);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[50],
							m_bulletStorage = 32
						  });
			PushTo(false, true, false, false);

			m_bonuses.Add(new Bonus()
						  {
							m_recordWeapon = StaticDb.Instance.weapon[51],
							m_bulletStorage = 25
						  });
			// The last entry, weapon 51, is index 35, giving 36 bonuses in all.
			PushTo(false, false, true);
		}

        /// <summary>
        /// Tags only the entry added most recently, since it reads m_bonuses.Count - 1. It must
        /// follow exactly one Add: calling it twice files the same index twice, and calling it
        /// before any Add would store -1.
        /// </summary>
        private static void PushTo(bool low,bool medium,bool higth, bool epic = false)
        {
            // Each flag is checked on its own, so several true flags put the same index into
            // several lists.
            if (low)
            {
                m_type2bouse[EBonusType.LOW].Add(m_bonuses.Count - 1);
            }
            if (medium)
            {
                m_type2bouse[EBonusType.MEDIUM].Add(m_bonuses.Count - 1);
            }
            if (higth)
            {
                m_type2bouse[EBonusType.HIGHT].Add(m_bonuses.Count - 1);
            }
            if (epic)
            {
                m_type2bouse[EBonusType.EPIC].Add(m_bonuses.Count - 1);
            }
        }
    }
}
