/*
 * Drives the static GameDataManager and GameEventDispatcher through xUnit and asserts their
 * behavior: typed and indexed values, pick-ups, records, listeners, run start and reset, cost
 * items, id and index mapping, and channel and mode. The state is static and outlives each test.
 * For that reason most tests call Reset first, clear records themselves and remove every listener
 * they add. PlayerPrefs is written directly to set up a flag and read back to check a stored
 * level.
 */
using System.Collections.Generic;
using System.Linq;
using CommLib;
using project_cg;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace Game.Tests
{
    /// <summary>
    /// GameDataManager and GameEventDispatcher are static: one class, so the tests run one after another.
    /// </summary>
    [TestCaseOrderer("Game.Tests.InitializeFirst", "Game.Tests")]
    public class GameDataManagerTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so Initialize runs before every one; a repeat
        /// call keeps stored values, so this does not clear what earlier tests left.
        /// </summary>
        public GameDataManagerTests()
        {
            GameDataManager.Initialize();
        }

        [Fact]
        public void Initialize_SetsDefaultsAndASecondCallKeepsValues()
        {
            // Only a fresh store shows these defaults; StartGame, for one, sets Weapon_Id to 1100
            // and Game_Level to 3.
            Assert.Equal(-1, GameDataManager.getVali(G_DataType.Weapon_Id));
            Assert.Equal(-1, GameDataManager.getVali(G_DataType.Pet_ID));
            Assert.Equal(-1, GameDataManager.getVali(G_DataType.Rider_ID));
            Assert.Equal(-1, GameDataManager.getVali(G_DataType.Snow_Board_Index));
            Assert.Equal(-9999, GameDataManager.getVali(G_DataType.Game_Level));
            Assert.Equal(GameDataManager.getActivityId(), GameDataManager.getVali(G_DataType.Activity_ID));
            Assert.False(GameDataManager.CurrentGaming);

            // Reading 1101 after the second Initialize shows that a repeat call does not restore
            // the -1 default.
            GameDataManager.setVal(G_DataType.Weapon_Id, 1101);
            GameDataManager.Initialize();
            Assert.Equal(1101, GameDataManager.getVali(G_DataType.Weapon_Id));
        }

        [Fact]
        public void TypedValues_AreSetAddedAndReadAcrossTypes()
        {
            GameDataManager.Reset();
            // The int 7 plus 3 is 10; with true it reads as the float 10 and the string "10".
            GameDataManager.setVal(G_DataType.Tmp_Data1, 7);
            GameDataManager.addVal(G_DataType.Tmp_Data1, 3);
            Assert.Equal(10, GameDataManager.getVali(G_DataType.Tmp_Data1));
            Assert.Equal(10f, GameDataManager.getValf(G_DataType.Tmp_Data1, true));
            Assert.Equal("10", GameDataManager.getValstr(G_DataType.Tmp_Data1, true));

            // A float read as an int with true drops the fraction: 1.5 plus 0.25 is 1.75, which
            // reads as 1, not 2.
            GameDataManager.setVal(G_DataType.Tmp_Data2, 1.5f);
            GameDataManager.addVal(G_DataType.Tmp_Data2, 0.25f);
            Assert.Equal(1.75f, GameDataManager.getValf(G_DataType.Tmp_Data2));
            Assert.Equal(1, GameDataManager.getVali(G_DataType.Tmp_Data2, true));

            GameDataManager.setVal(G_DataType.Tmp_Data3, "42");
            Assert.Equal("42", GameDataManager.getValstr(G_DataType.Tmp_Data3));
            Assert.Equal(42, GameDataManager.getVali(G_DataType.Tmp_Data3, true));
            Assert.Equal(42f, GameDataManager.getValf(G_DataType.Tmp_Data3, true));

            // A string that does not parse reads as -1, both as an int and as a float, instead of
            // throwing.
            GameDataManager.setVal(G_DataType.Tmp_Data3, "abc");
            Assert.Equal(-1, GameDataManager.getVali(G_DataType.Tmp_Data3, true));
            Assert.Equal(-1f, GameDataManager.getValf(G_DataType.Tmp_Data3, true));
        }

        [Fact]
        public void IndexedValues_GrowSlotsKeepEachSlotAndTotal()
        {
            GameDataManager.Reset();
            // Setting index 3 grows Card to four slots, 0 to 3; a slot never written, such as
            // index 1, reads 0.
            GameDataManager.setVal(G_DataType.Card, 3, 4);
            GameDataManager.addVal(G_DataType.Card, 0, 2);
            GameDataManager.addVal(G_DataType.Card, 3, 1);
            Assert.Equal(4, GameDataManager.getData(G_DataType.Card).list.Count);
            Assert.Equal(2, GameDataManager.getVali(G_DataType.Card, 0));
            Assert.Equal(0, GameDataManager.getVali(G_DataType.Card, 1));
            Assert.Equal(5, GameDataManager.getVali(G_DataType.Card, 3));
            // Index 9 is past the last slot and reads 0; the call without an index sums the slots:
            // 2 plus 0 plus 0 plus 5 gives 7.
            Assert.Equal(0, GameDataManager.getVali(G_DataType.Card, 9));
            Assert.Equal(7, GameDataManager.getVali(G_DataType.Card));

            GameDataManager.addVal(G_DataType.Box, 1, 0.5f);
            Assert.Equal(0.5f, GameDataManager.getValf(G_DataType.Box, 1));
            Assert.Equal(0f, GameDataManager.getValf(G_DataType.Box, 9));

            GameDataManager.resetVal(G_DataType.Card);
            Assert.Equal(0, GameDataManager.getVali(G_DataType.Card, 3));
            Assert.Equal(0, GameDataManager.getVali(G_DataType.Card));
        }

        [Fact]
        public void PickUps_LandOnTheirDataTypeSlot()
        {
            GameDataManager.Reset();
            // Each pick-up adds to its own data type: 金币 to Coin_Collection, 积分 to Score_Game, 钻石
            // to the float of Diamond_Collectdion, and the indexed 碎片 to slot 2.
            GameDataManager.addVal(PickUpType.金币, 5);
            GameDataManager.addVal(PickUpType.积分, 30);
            GameDataManager.addVal(PickUpType.钻石, 1.5f);
            GameDataManager.addVal(PickUpType.碎片, 2, 3);
            Assert.Equal(5, GameDataManager.getVali(G_DataType.Coin_Collection));
            Assert.Equal(30, GameDataManager.getVali(G_DataType.Score_Game));
            Assert.Equal(1.5f, GameDataManager.getValf(G_DataType.Diamond_Collectdion));
            Assert.Equal(3, GameDataManager.getVali(PickUpType.碎片, 2));
        }

        [Fact]
        public void Records_FollowTheHighestScoreAndDistance()
        {
            GameDataManager.Reset();
            // The records are cleared here so that scores left by earlier tests do not set the
            // bar.
            GameDataManager.resetVal(G_DataType.Score_Highest);
            GameDataManager.resetVal(G_DataType.Distance_Highest);

            // The record follows the highest game score: 50 sets it, 30 leaves it at 50, and 30
            // plus 40 gives 70, which raises it.
            GameDataManager.setVal(G_DataType.Score_Game, 50);
            GameDataManager.setVal(G_DataType.Score_Game, 30);
            Assert.Equal(50, GameDataManager.getVali(G_DataType.Score_Highest));
            GameDataManager.addVal(G_DataType.Score_Game, 40);
            Assert.Equal(70, GameDataManager.getVali(G_DataType.Score_Highest));
            GameDataManager.setVal(G_DataType.Distance_Game, 120);
            GameDataManager.setVal(G_DataType.Distance_Game, 80);
            Assert.Equal(120, GameDataManager.getVali(G_DataType.Distance_Highest));

            GameDataManager.setVal(G_DataType.Score_Game, 80.5f);
            GameDataManager.setVal(G_DataType.Score_Game, 10f);
            Assert.Equal(80.5f, GameDataManager.getValf(G_DataType.Score_Highest));
            // Distance_Game holds the int 80, yet the float record becomes 150.5, not 230.5, so a
            // slot's float value is kept apart from its int value.
            GameDataManager.addVal(G_DataType.Distance_Game, 150.5f);
            Assert.Equal(150.5f, GameDataManager.getValf(G_DataType.Distance_Highest));
        }

        [Fact]
        public void Events_ReachListenersOfTheWatchedKeyOnly()
        {
            GameDataManager.StartGame(101, 1100, 3, 100);
            int calls = 0;
            int once = 0;
            OnGameEvent onHealth = (sender, evt) => calls++;
            // The variable is assigned null first so that the lambda can name itself when it
            // removes itself.
            OnGameEvent removesItself = null;
            removesItself = (sender, evt) =>
            {
                once++;
                GameEventDispatcher.removeListener("G_HealthEvent", removesItself);
            };
            GameEventDispatcher.addListener("G_HealthEvent", removesItself);
            // Two Health events follow (80, then -10) and calls ends at 2, not 4, so adding the
            // same delegate a second time does not register it again.
            GameEventDispatcher.addListener("G_HealthEvent", onHealth);
            GameEventDispatcher.addListener("G_HealthEvent", onHealth);
            // removesItself leaves during the first dispatch, so once stays 1; the Coin_Collection
            // write uses another key and reaches none of these listeners.
            GameDataManager.setVal(G_DataType.Health, 80);
            GameDataManager.addVal(G_DataType.Health, -10);
            GameDataManager.setVal(G_DataType.Coin_Collection, 3);
            // The listener is removed before the asserts, so a failing assert does not leave it
            // registered for later tests.
            GameEventDispatcher.removeListener("G_HealthEvent", onHealth);
            Assert.Equal(1, once);
            Assert.Equal(2, calls);

            // A nested dispatch leaves removals to the outer one; a listener removed and added again stays.
            OnGameEvent nests = (sender, evt) => GameDataManager.setVal(G_DataType.Coin_Collection, 4);
            OnGameEvent reAdds = (sender, evt) =>
            {
                GameEventDispatcher.removeListener("G_HealthEvent", onHealth);
                GameEventDispatcher.addListener("G_HealthEvent", onHealth);
            };
            GameEventDispatcher.addListener("G_HealthEvent", nests);
            GameEventDispatcher.addListener("G_HealthEvent", removesItself);
            GameEventDispatcher.addListener("G_HealthEvent", onHealth);
            GameEventDispatcher.addListener("G_HealthEvent", reAdds);
            // At 60, removesItself runs again and leaves (once 2) and onHealth runs (calls 3); at
            // 50, onHealth, re-added by reAdds, still runs (calls 4).
            GameDataManager.setVal(G_DataType.Health, 60);
            GameEventDispatcher.removeListener("G_HealthEvent", nests);
            GameDataManager.setVal(G_DataType.Health, 50);
            GameEventDispatcher.removeListener("G_HealthEvent", reAdds);
            GameEventDispatcher.removeListener("G_HealthEvent", onHealth);
            Assert.Equal(2, once);
            Assert.Equal(4, calls);

            // After a listener throws, it can still be removed.
            OnGameEvent throws = (sender, evt) => throw new System.InvalidOperationException();
            GameEventDispatcher.addListener("G_HealthEvent", throws);
            Assert.Throws<System.InvalidOperationException>(() => GameDataManager.setVal(G_DataType.Health, 40));
            // The last write passes only if this removal worked even though the throw cut the
            // earlier dispatch short.
            GameEventDispatcher.removeListener("G_HealthEvent", throws);
            GameDataManager.setVal(G_DataType.Health, 30);
        }

        [Fact]
        public void StartGame_SetsTheRunAndClearsEarlierGameValues()
        {
            GameDataManager.Reset();
            GameDataManager.resetVal(G_DataType.Score_Highest);
            // Score_Game 99 lifts the freshly cleared Score_Highest to 99, and StartGame is
            // expected to keep that record.
            GameDataManager.setVal(G_DataType.Score_Game, 99);
            GameDataManager.setVal(G_DataType.Skin_Index, 2);
            GameDataManager.addCostItem(ItemID.Shield, 1);

            // The arguments go, in order, to Role_Id, Weapon_Id, Game_Level and Health_Max, and
            // Health starts at Health_Max.
            GameDataManager.StartGame(101, 1100, 3, 100);
            Assert.Equal(101, GameDataManager.getVali(G_DataType.Role_Id));
            Assert.Equal(1100, GameDataManager.getVali(G_DataType.Weapon_Id));
            Assert.Equal(3, GameDataManager.getVali(G_DataType.Game_Level));
            Assert.Equal(100, GameDataManager.getVali(G_DataType.Health_Max));
            Assert.Equal(100, GameDataManager.getVali(G_DataType.Health));
            Assert.Equal(0, GameDataManager.getVali(G_DataType.Score_Game));
            Assert.Equal(0, GameDataManager.getVali(G_DataType.Skin_Index));
            Assert.Empty(GameDataManager.getCostItems());
            Assert.Equal(99, GameDataManager.getVali(G_DataType.Score_Highest));
            Assert.Equal(3, PlayerUtils.GetInt("last_game_level__", -1));
        }

        [Fact]
        public void ResetInGame_ClearsRunValuesAndStartsTheLevel()
        {
            // The flag is cleared first, so HasEnterLevelMode starts false whatever was stored
            // before.
            PlayerPrefs.SetInt("is_user_has_enter_level_mode", 0);
            // The value -100 is one that no call here uses, so a missed event cannot pass for
            // level -1.
            int startedLevel = -100;
            OnGameEvent onStart = (sender, evt) => startedLevel = ((G_StartGameEvent)evt).curLevelId;
            GameEventDispatcher.addListener("G_StartGameEvent", onStart);

            GameDataManager.StartGame(101, 1100, -1, 100);
            GameDataManager.setVal(G_DataType.Kill_NPC, 5);
            GameDataManager.addCostItem(ItemID.Magnet, 1);
            // The test expects ResetInGame to raise G_StartGameEvent with Game_Level. At -1 the
            // flag stays false, Kill_NPC and the cost items are cleared, Role_Id is kept and
            // CurrentGaming turns true.
            GameDataManager.ResetInGame();
            Assert.Equal(-1, startedLevel);
            Assert.False(GameDataManager.HasEnterLevelMode);
            Assert.Equal(0, GameDataManager.getVali(G_DataType.Kill_NPC));
            Assert.Empty(GameDataManager.getCostItems());
            Assert.Equal(101, GameDataManager.getVali(G_DataType.Role_Id));
            Assert.True(GameDataManager.CurrentGaming);

            GameDataManager.setVal(G_DataType.Game_Level, 4);
            GameDataManager.ResetInGame();
            GameEventDispatcher.removeListener("G_StartGameEvent", onStart);
            Assert.Equal(4, startedLevel);
            Assert.True(GameDataManager.HasEnterLevelMode);
        }

        [Fact]
        public void CostItems_SumTheCountOfEachItemID()
        {
            GameDataManager.Reset();
            // Adds for one ItemID sum into a single entry keyed by its int value: Magnet 2 plus 3
            // gives 5, and Shield gives 1.
            GameDataManager.addCostItem(ItemID.Magnet, 2);
            GameDataManager.addCostItem(ItemID.Magnet, 3);
            GameDataManager.addCostItem(ItemID.Shield, 1);
            Dictionary<int, Item> items = GameDataManager.getCostItems();
            Assert.Equal(2, items.Count);
            Assert.Equal((int)ItemID.Magnet, items[(int)ItemID.Magnet].id);
            Assert.Equal(5, items[(int)ItemID.Magnet].Count);
            Assert.Equal(1, items[(int)ItemID.Shield].Count);
        }

        [Fact]
        public void CurrentRoleRiderSnowboardAndPet_MapIdAndIndex()
        {
            GameDataManager.Reset();
            // Role_Id takes either form: 102 gives index 2 and id 102, and 3 gives index 3 and id
            // 103.
            GameDataManager.setVal(G_DataType.Role_Id, 102);
            Assert.Equal(2, GameDataManager.getCurrentRoleIndex());
            Assert.Equal(102, GameDataManager.getCurrentRoleId());
            GameDataManager.setVal(G_DataType.Role_Id, 3);
            Assert.Equal(3, GameDataManager.getCurrentRoleIndex());
            Assert.Equal(103, GameDataManager.getCurrentRoleId());

            GameDataManager.setVal(G_DataType.Rider_ID, 932);
            GameDataManager.setVal(G_DataType.Snow_Board_Index, 1);
            GameDataManager.setVal(G_DataType.Pet_ID, 33);
            Assert.Equal(2, GameDataManager.getCurrentRiderIndex());
            Assert.Equal(932, GameDataManager.getCurrentRiderId());
            Assert.Equal(1, GameDataManager.getCurrentSnowboardIndex());
            Assert.Equal(961, GameDataManager.getCurrentSnowboardId());
            Assert.Equal(2, GameDataManager.getCurrentPetIndex());
            Assert.Equal(33, GameDataManager.getCurrentPetId());

            // Setting any of the three to -1 gives -1 for both its index and its id.
            GameDataManager.setVal(G_DataType.Rider_ID, -1);
            GameDataManager.setVal(G_DataType.Snow_Board_Index, -1);
            GameDataManager.setVal(G_DataType.Pet_ID, -1);
            Assert.Equal(-1, GameDataManager.getCurrentRiderIndex());
            Assert.Equal(-1, GameDataManager.getCurrentRiderId());
            Assert.Equal(-1, GameDataManager.getCurrentSnowboardIndex());
            Assert.Equal(-1, GameDataManager.getCurrentSnowboardId());
            Assert.Equal(-1, GameDataManager.getCurrentPetIndex());
            Assert.Equal(-1, GameDataManager.getCurrentPetId());
        }

        [Fact]
        public void ChannelAndGameMode_AreKept()
        {
            GameDataManager.setCurrentChannel(GameChannel.BAIDU);
            GameDataManager.SetGameMode(2);
            Assert.Equal(GameChannel.BAIDU, GameDataManager.getCurrentChannel());
            Assert.Equal(2, GameDataManager.GetCurrentGameMode());
        }
    }

    /// <summary>
    /// Runs the Initialize test first, while GameDataManager still holds what the first Initialize set.
    /// </summary>
    public class InitializeFirst : ITestCaseOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            // OrderBy puts false before true, so the Initialize test, whose key is false, runs
            // first; OrderBy is stable, so the other tests keep their order.
            return testCases.OrderBy(test => test.TestMethod.Method.Name != nameof(GameDataManagerTests.Initialize_SetsDefaultsAndASecondCallKeepsValues));
        }
    }
}
