/*
 * Tests how item data and related models are read from JSON, and how the shared item pool and item
 * holder factory hand out items. The rifle JSON fixture fills every property group so that one
 * ItemBase construction checks them all. Other tests cover defaults for absent fields, and the
 * warning printed for unknown ids. They also cover stack building, including fire weapon holders,
 * and reward, storage and calendar parsing. The last test covers a timed action.
 */
using System;
using System.IO;
using Assets.Scripts.Controllers.MainManagers;
using Assets.Scripts.Controllers.World.Base;
using Assets.Scripts.Models;
using Assets.Scripts.Models.GameWorldData;
using Assets.Scripts.Models.Interactive;
using Assets.Scripts.Models.Items;
using Assets.Scripts.Models.SaveModels;
using Xunit;

public class ItemDataTests : GameTest
{
    /// <summary>
    /// Several groups are empty objects; they check that presence alone marks a group initialized.
    /// </summary>
    private const string RifleJson = @"{""names"": [""rifle"", ""gun""], ""localized_name"": ""item-rifle"", ""item_category"": ""equipable"",
        ""shop_price"": 30, ""max_in_slot"": 3, ""items_in_package"": {""ammo"": 10},
        ""craft_properties"": {""recipe"": {""wood"": 2}, ""products"": [{""name"": ""a"", ""hour_to_spawn"": 1}, {""name"": ""a"", ""hour_to_spawn"": 3}],
            ""conversion"": {""converter_type"": ""campfire"", ""convert_result"": {""b"": 2}}, ""item_color"": [1, 0, 0.5]},
        ""condition_properties"": {""is_breakable"": true, ""max_condition_points"": 100, ""wearout_per_hour"": 36},
        ""consume_effects_properties"": {""health"": 5, ""leave_after_use"": {""bottle"": 1}},
        ""clothing_properties"": {""wear_point"": ""legs""},
        ""construction_detail_properties"": {""construction_type"": ""foundation_stairs"", ""positions"": [[1, 2, 3]]},
        ""construction_plan_properties"": {""base_building"": ""hut""}, ""construction_custom_properties"": {""construction_type_custom"": ""fence""},
        ""blueprint_properties"": {""item"": ""axe""}, ""electric_item_properties"": {""volume"": 3}, ""equipment_properties"": {""damage_resistance"": 0.5},
        ""prefabs_properties"": {}, ""item_types_properties"": {}, ""note_properties"": {}, ""resource_conversion_properties"": {},
        ""loot_items_properties"": {}, ""upgrade_properties"": {}, ""fire_weapon_properties"": {}}";

    [Fact]
    public void ItemIsReadWithEveryPropertyGroup()
    {
        var item = new ItemBase(new JSONObject(RifleJson));

        Assert.Equal(ItemCategory.Equipable, item.BaseProperties.ItemCategory);
        Assert.Equal(30, item.BaseProperties.ShopPrice.Value);
        Assert.Equal(10, item.BaseProperties.ItemsInPackage["ammo"]);
        Assert.Equal(2, item.CraftProperties.Recipe["wood"]);
        // Two products share the name "a", and the later hour_to_spawn of 3 is the one kept.
        Assert.Equal(3f, item.CraftProperties.Products["a"]);
        Assert.Equal("campfire", item.CraftProperties.Conversion.ConverterType);
        Assert.Equal(2, item.CraftProperties.Conversion.ConvertResult["b"]);
        Assert.Equal(0.5f, item.CraftProperties.ItemColor.b);
        // The colour gives only three components, and alpha comes out as 1.
        Assert.Equal(1f, item.CraftProperties.ItemColor.a);
        Assert.True(item.ConditionProperties.IsBreakable);
        // A wearout of 36 per hour on 100 condition points gives 36 / 100 / 3600 = 0.0001 of full
        // condition per second.
        Assert.Equal(0.0001f, item.ConditionProperties.WearoutPerSecond, 6);
        Assert.Equal(5, item.ConsumableProperties.HealthEffect);
        Assert.Equal(1, item.ConsumableProperties.LeaveAfterUse["bottle"]);
        Assert.Equal(WearPoint.Legs, item.ClothingProperties.WearPointType);
        // "foundation_stairs" maps to StairsFoundation, so enum names do not follow the JSON word
        // order.
        Assert.Equal(ConstructionObjectType.StairsFoundation, item.Construction.ConstructionDetailProperties.ConstructionType);
        Assert.Equal(3f, item.Construction.ConstructionDetailProperties.Positions[0].z);
        Assert.Equal("hut", item.Construction.ConstructionPlanProperties.BaseBuilding);
        Assert.Equal("fence", item.Construction.ConstructionCustomProperties.ConstructionTypeName);
        Assert.Equal("axe", item.BlueprintProperties.Item);
        Assert.Equal(3, item.ElectricProperties.Volume);
        Assert.Equal(0.5f, item.EquipmentProperties.DamageResistance);
        Assert.True(item.PrefabsProperties.Initialized && item.ItemType.Initialized && item.NoteItemProperties.Initialized
            && item.ResourceConversion.Initialized && item.LootItemsProperties.Initialized && item.UpgradeProperties.Initialized
            && item.Weapon.FireWeaponsProperties.Initialized);

        // GetItemProperty returns a separate registered object from BaseProperties that still
        // carries max_in_slot 3.
        var registered = item.GetItemProperty<ItemPropertiesBase>();
        Assert.Equal(3, registered.MaxInSlot);
        Assert.NotSame(item.BaseProperties, registered);
        // An item whose only name is the rifle's second name counts as equal to the rifle.
        Assert.True(item.Equals(new ItemBase(new JSONObject(@"{""names"": [""gun""]}"))));
        Assert.False(item.Equals(ItemBase.ItemBaseNull));
    }

    [Fact]
    public void AbsentFieldsGiveDefaultsAndFractionalIntegersFail()
    {
        // An explicit null localized_name yields null. The other base fields are absent and take
        // defaults: "common", 1 per slot, an empty package and ItemCategory.None.
        var item = new ItemBase(new JSONObject(@"{""names"": [""stone""], ""localized_name"": null, ""clothing_properties"": {}}"));

        Assert.Null(item.BaseProperties.LocalizedName);
        Assert.Equal("common", item.BaseProperties.LocalizedType);
        Assert.Equal(1, item.BaseProperties.MaxInSlot);
        Assert.Empty(item.BaseProperties.ItemsInPackage);
        Assert.Equal(ItemCategory.None, item.BaseProperties.ItemCategory);
        // Absent groups stay uninitialized, while the empty clothing object initializes its group
        // with WearPoint.None.
        Assert.False(item.CraftProperties.Initialized || item.ConsumableProperties.Initialized || item.Weapon.FireWeaponsProperties.Initialized);
        Assert.True(item.ClothingProperties.Initialized);
        Assert.Equal(WearPoint.None, item.ClothingProperties.WearPointType);
        // A fractional value in an integer field throws FormatException instead of being
        // truncated.
        Assert.Throws<FormatException>(() => new ItemBase(new JSONObject(@"{""names"": [""x""], ""consume_effects_properties"": {""health"": 1.5}}")));
    }

    [Fact]
    public void PoolFindsLoadedItemsAndWarnsOnlyForUnknownIds()
    {
        var output = new StringWriter();
        var console = Console.Out;
        // Console output is captured to see the pool's warning, and the finally block restores it
        // for later tests.
        Console.SetOut(output);
        try
        {
            Assert.Same(ModelsManager.ModelsData.AllItems["wood"], FactoryManager.ItemBasePool.GetItem("wood"));
            Assert.Equal("campfire", FactoryManager.ItemBasePool.GetItem("raw_meat").CraftProperties.Conversion.ConverterType);
            // The id "ItemBaseNull" returns the null item without printing, as the empty output
            // checked next shows.
            Assert.Same(ItemBase.ItemBaseNull, FactoryManager.ItemBasePool.GetItem("ItemBaseNull"));
            Assert.Equal(string.Empty, output.ToString());
            Assert.Same(ItemBase.ItemBaseNull, FactoryManager.ItemBasePool.GetItem("unicorn"));
            Assert.Contains("Item not found : unicorn", output.ToString());
        }
        finally
        {
            Console.SetOut(console);
        }
    }

    [Fact]
    public void FactoryBuildsStacks()
    {
        // A request for 25 wood yields a holder of only 10.
        Assert.Equal(10, FactoryManager.ItemHolderFactory.GetItem("wood", 25).Amount);
        var restored = FactoryManager.ItemHolderFactory.GetItem(new ItemHolderSaveModel { ItemName = "raw_meat", Amount = 7, Condition = 0.5f });
        Assert.Equal(new object[] { "raw_meat", 7, 0.5f }, new object[] { restored.Item.Names[0], restored.Amount, restored.Condition });
        // An unknown id gives ItemHolderNull rather than throwing.
        Assert.Same(ItemHolder.ItemHolderNull, FactoryManager.ItemHolderFactory.GetItem("unicorn", 1));

        // The rifle is registered in the shared model data, which GameTest reloads before the next
        // test.
        ModelsManager.ModelsData.AllItems["rifle"] = new ItemBase(new JSONObject(RifleJson));
        // A weapon holder is built whether it is asked for by id or by save model, and it starts
        // with no ammo.
        Assert.Equal(0, Assert.IsType<FireWeaponItemHolder>(FactoryManager.ItemHolderFactory.GetItem("rifle", 1)).Ammo);
        Assert.IsType<FireWeaponItemHolder>(FactoryManager.ItemHolderFactory.GetItem(new ItemHolderSaveModel { ItemName = "rifle", Amount = 1 }));
    }

    [Fact]
    public void RewardStorageAndCalendarAreRead()
    {
        var reward = new ItemRewardModel(new JSONObject(@"{""item_name"": ""wood"", ""amount"": [2, 5], ""chance"": 30}"));
        Assert.Equal(new object[] { "wood", 2, 5, 30f }, new object[] { reward.ItemName, reward.Amount.Min, reward.Amount.Max, reward.Chance });
        // Without amount and chance, a reward defaults to exactly one item at a chance of 100.
        var defaultReward = new ItemRewardModel(new JSONObject(@"{""item_name"": ""wood""}"));
        Assert.Equal(new object[] { 1, 1, 100f }, new object[] { defaultReward.Amount.Min, defaultReward.Amount.Max, defaultReward.Chance });

        var storage = new ItemStorageTemplate(new JSONObject(@"{""name"": ""chest"", ""localized_name"": ""ui-chest"", ""slots_amount"": 12}"));
        Assert.Equal(new object[] { "chest", "ui-chest", 12 }, new object[] { storage.TemplateName, storage.TemplateNameLocalized, storage.SlotsAmount });

        var calendar = new GameWorldTimeData(new JSONObject(@"{""days_in_year"": 60, ""months"": {
            ""spring"": {""name"": ""spring"", ""start_day"": 1, ""end_day"": 30.9, ""day_temp"": 15, ""night_temp"": 5, ""rain_chance"": 0.3},
            ""summer"": {""name"": ""summer"", ""start_day"": 31, ""end_day"": 60, ""day_temp"": 25, ""night_temp"": 15, ""rain_chance"": 0.1}}}"));
        Assert.Equal(60, calendar.DaysInYear);
        Assert.Equal(new[] { "spring", "summer" }, calendar.MonthsData.ConvertAll(month => month.Name));
        // Unlike the integer item field above, end_day 30.9 is accepted and read as 30.
        Assert.Equal(30, calendar.MonthsData[0].EndDay);
        Assert.Equal(0.3f, calendar.MonthsData[0].RainChance);
        // None of these three values appear in the JSON, so they come from the model itself.
        Assert.Equal(new object[] { 500f, 118, 1200f }, new object[] { calendar.StartGameCycleTime, calendar.StartGameDay, calendar.CommonGameCycleTime });
    }

    [Fact]
    public void TimedActionFinishesOnceItsTimeIsUsedUp()
    {
        var action = new BaseActionInteractive();
        // Time passed before Init is not counted toward the action.
        action.ManualUpdate(10f);
        action.Init(5f);
        action.ManualUpdate(3f);
        Assert.False(action.IsFinished);
        action.ManualUpdate(2f);
        // The action finishes once the 3 and 2 seconds add up to exactly the 5 given to Init.
        Assert.True(action.IsFinished);
    }
}
