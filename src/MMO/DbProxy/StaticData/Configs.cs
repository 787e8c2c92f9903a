/*
 * Declares the numeric codes for item grades, a default weapon id, bullet paths and kinds,
 * interaction effects, weapon kinds, equipment slots and body chunks. EBulletType,
 * EInteractorTypes, EWeaponType and EChunks start at 1, while EItemGrade, EBulletTrajectory and
 * EWeaponSlotType start at 0.
 */
namespace MMO.DbProxy.StaticData
{
    public enum EItemGrade
    {
        COMMON  = 0,
        RARE    = 1,
        EPIC    = 2,
    }

    public enum EConst
    {
        DEFAULT_WEAPON_ID = 16,
    }

    public enum EBulletTrajectory
    {
        /// <summary>
        /// No values are given, so LINE is 0 and the rest follow as 1 to 4.
        /// </summary>
        LINE,
        HOMING_MISSILES,
        NUKE_MISSLE,
        MORTA,
        GRENATE
    }

    public enum EBulletType
    {
        /// <summary>
        /// Starting at 1 makes MINE 2 and RAY 3, so a default zero matches no member.
        /// </summary>
        SIMPLE = 1,
        MINE,
        RAY,
    }

    public enum EInteractorTypes
    {
        APPLY_DAMAGE = 1,
        SHIELD,
        SPEED,
        ADD_HP,
        REVIVE_OBJ,
        DAMAGE_MULT,
        MASS_HEAL,
        BURNING,
        ROOT,
        JUMP,
        MODULE_REPAIR,
        MULT_RELOAD_TIME,
        ADD_MAX_HP,
        ADD_BODY_ARMOR,
        ADD_HEAD_ARMOR,
        AIR_DROP,
    }

    public enum EWeaponType
    {
        SIMPLE = 1,
        VULCAN,
        GUIDED,
        PASSIVE,
    }

    public enum EWeaponSlotType
    {
	    /// <summary>
	    /// AUTO1 is 0 and the next slots count up from it, so AUTO2 ends as 7.
	    /// </summary>
	    AUTO1 = 0,
	    PISTOL,
	    MELEE ,
	    GRENADE,
	    ARMOR_HEAD,
	    ARMOR_BODY,
        ITEM,
        AUTO2,
    }

    public enum EChunks
    {
        HEAD = 1,
        BODY = 2,
    }
}
