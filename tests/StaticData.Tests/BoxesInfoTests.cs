/*
 * Checks BoxesInfo against the StaticDb box records: lookup by id, gold scaled by player level,
 * and the price of opening a box before its timer runs out.
 */
using StaticData;
using StaticData.Boxes;
using Xunit;

namespace StaticData.Tests
{
    public class BoxesInfoTests
    {
        [Fact]
        public void GetByBoxIdGivesTheBoxContentsOrNull()
        {
            BoxesInfo info = BoxesInfo.GetByBoxId(2);

            // At level 1 the gold minimum equals the raw gold_min of the box record.
            Assert.Equal(StaticDb.Instance.box[2].gold_min.Value, info.CalcGoldMin(1));
            Assert.Equal(3, info.m_moneyMin);
            Assert.Equal(5, info.m_vehicles.m_commonCount);
            Assert.Equal(32, info.m_weapons[0].m_weaponId);
            Assert.Null(BoxesInfo.GetByBoxId(99));
        }

        [Fact]
        public void GoldIsScaledByTheLevelMultiplierAndTruncated()
        {
            BoxesInfo info = BoxesInfo.GetByBoxId(2);

            // Box 2 holds 50 to 125 gold; level 5 multiplies by 1.5.
            Assert.Equal(75, info.CalcGoldMin(5));
            // 125 × 1.5 = 187.5, which is cut to 187 rather than rounded to 188.
            Assert.Equal(187, info.CalcGoldMax(5));
        }

        [Fact]
        public void PriceIsTheShareOfOpenTimeLeftTimesOpenCost()
        {
            // Box 2 opens after 600 s and costs 40 to open at once; box 1 opens at once.
            box timed = StaticDb.Instance.box[2];

            Assert.Equal(20, BoxesInfo.CaclPrice(300, timed));
            // With 10 of 600 s left, 40 × 10 / 600 ≈ 0.67, yet the price is 1, not 0.
            Assert.Equal(1, BoxesInfo.CaclPrice(10, timed));
            Assert.Equal(0, BoxesInfo.CaclPrice(300, StaticDb.Instance.box[1]));
        }
    }
}
