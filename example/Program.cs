/*
 * Prints what one box holds at a given player level and what opening it early costs, then lists
 * each bonus tier with the weapon and ammo of its bonuses. Box contents come from
 * BoxesInfo.GetByBoxId, and the price comes from BoxesInfo.CaclPrice applied to the raw StaticDb
 * box record.
 */
using System;
using System.Collections.Generic;
using StaticData;
using StaticData.Bonuses;
using StaticData.Boxes;

// Usage: dotnet run --project example -- BOX_ID PLAYER_LEVEL SECONDS_LEFT
int boxId = int.Parse(args[0]);
int level = int.Parse(args[1]);
int secondsLeft = int.Parse(args[2]);

BoxesInfo info = BoxesInfo.GetByBoxId(boxId);
// GetByBoxId gives null for an id with no box, as for id 99 in the tests.
if (info == null)
{
    Console.WriteLine($"No box with id {boxId}.");
}
else
{
    Console.WriteLine($"Box {boxId} at level {level}:");
    Console.WriteLine($"  gold {info.CalcGoldMin(level)} .. {info.CalcGoldMax(level)}, money {info.m_moneyMin} .. {info.m_moneyMax}");
    Console.WriteLine($"  vehicles: common {info.m_vehicles.m_commonCount}, rare {info.m_vehicles.m_rareCount}, legendary {info.m_vehicles.m_legendaryCount}");
    Console.WriteLine($"  custom items: common {info.m_customItems.m_commonCount}, rare {info.m_customItems.m_rareCount}, legendary {info.m_customItems.m_legendaryCount}");
    Console.WriteLine($"  weapons {info.m_weaponsMin} .. {info.m_weaponsMax} from:");
    foreach (BoxesInfo.WeaponInfo weapon in info.m_weapons)
    {
        Console.WriteLine($"    weapon {weapon.m_weaponId}, chance {weapon.m_chance}");
    }
    Console.WriteLine($"  price to open with {secondsLeft} s left: {BoxesInfo.CaclPrice(secondsLeft, StaticDb.Instance.box[boxId])}");
}

// Each tier's values are indexes into BonusDb.m_bonuses, and one bonus can sit under several tiers
// or under none.
foreach (KeyValuePair<EBonusType, List<int>> tier in BonusDb.m_type2bouse)
{
    Console.WriteLine($"Bonus tier {tier.Key}:");
    foreach (int index in tier.Value)
    {
        Bonus bonus = BonusDb.m_bonuses[index];
        Console.WriteLine($"  weapon {bonus.m_recordWeapon.id}, ammo {bonus.m_bulletStorage}");
    }
}
