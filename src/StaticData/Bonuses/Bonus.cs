namespace StaticData.Bonuses
{
    /// <summary>
    /// One entry of BonusDb.m_bonuses: a weapon record and the ammo that comes with it.
    /// </summary>
    public class Bonus
    {
        public weapon m_recordWeapon;
        public int m_bulletStorage;
    }
}
