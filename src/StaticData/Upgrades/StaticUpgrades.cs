/*
 * Declares upgrade categories, stored in a byte, and weapon upgrade stats, each numbered from
 * zero.
 */
namespace StaticData.Upgrades
{
    public enum EUpgradeType : byte
    {
        eTOWER,
        eCANNON,
        eARMOR,
        eTRACK,
		eENGINE,
    }

    public enum EWeaponUpgradeType:int
    {
        DAMAGE,
        RANGE,
        RELOAD,
        AMMO,
        FIRE_RATE,
    }
}
