/*
 * Checks that BonusDb pairs each bonus with the shared StaticDb weapon record and its ammo, and
 * that each tier in m_type2bouse lists the indexes of the bonuses flagged for it.
 */
using System.Linq;
using StaticData;
using StaticData.Bonuses;
using Xunit;

namespace StaticData.Tests
{
    public class BonusDbTests
    {
        [Fact]
        public void BonusesHoldTheirWeaponRecordAndAmmo()
        {
            Assert.Equal(36, BonusDb.m_bonuses.Count);
            // Assert.Same rather than Equal, so the bonus must hold the very record object
            // StaticDb.Instance loaded.
            Assert.Same(StaticDb.Instance.weapon[14], BonusDb.m_bonuses[0].m_recordWeapon);
            Assert.Equal(30, BonusDb.m_bonuses[0].m_bulletStorage);
            Assert.Same(StaticDb.Instance.weapon[51], BonusDb.m_bonuses[35].m_recordWeapon);
            Assert.Equal(25, BonusDb.m_bonuses[35].m_bulletStorage);
        }

        [Fact]
        public void TiersListTheIndexesOfEveryFlaggedBonus()
        {
            int[] WeaponIds(EBonusType tier)
            {
                // Turns a tier's bonus indexes into weapon ids so that tiers can be checked by id.
                return BonusDb.m_type2bouse[tier].Select(index => BonusDb.m_bonuses[index].m_recordWeapon.id).ToArray();
            }

            Assert.Contains(17, WeaponIds(EBonusType.LOW));
            Assert.Contains(17, WeaponIds(EBonusType.MEDIUM));
            Assert.DoesNotContain(17, WeaponIds(EBonusType.HIGHT));
            Assert.Equal(new[] { 44, 45, 46, 49 }, WeaponIds(EBonusType.EPIC));
            // Weapon 47 has no flag set: it is a bonus, but no tier lists it.
            Assert.All(BonusDb.m_type2bouse.Keys, tier => Assert.DoesNotContain(47, WeaponIds(tier)));
        }
    }
}
