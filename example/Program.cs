/*
 * Runs the static game data store and event dispatcher from a console. It calls Initialize,
 * registers three listeners keyed by event class name, starts a run with StartGame and resets it
 * with ResetInGame, then changes coins, score, health and cost items and prints the results. The
 * listeners are added before StartGame and ResetInGame, so their output appears as the matching
 * events are raised, mixed in with the printed values.
 */
using System;
using CommLib;
using project_cg;

/// <summary>
/// Does the host's part: calls GameDataManager and GameEventDispatcher as Unity and the game's scripts would.
/// </summary>
public class Program
{
    public static void Main()
    {
        GameDataManager.Initialize();
        Console.WriteLine("activity id: " + GameDataManager.getActivityId());

        // The key must equal the event's class name, because GameEvent sets _TAG from
        // GetType().Name.
        GameEventDispatcher.addListener("G_HealthEvent", (sender, evt) =>
            Console.WriteLine(evt._TAG + ": Health " + GameDataManager.getVali(G_DataType.Health)));
        GameEventDispatcher.addListener("G_CollectionCoinEvent", (sender, evt) =>
            Console.WriteLine(evt._TAG + ": Coin_Collection " + GameDataManager.getVali(G_DataType.Coin_Collection)));
        GameEventDispatcher.addListener("G_StartGameEvent", (sender, evt) =>
            Console.WriteLine(evt._TAG + ": curLevelId " + ((G_StartGameEvent)evt).curLevelId));

        GameDataManager.StartGame(101, 1100, 3, 100);
        GameDataManager.ResetInGame();

        GameDataManager.addVal(PickUpType.金币, 5);
        GameDataManager.addVal(PickUpType.金币, 3);
        // The score drops from 1200 to 800, but the tests expect Score_Highest to keep the larger
        // value.
        GameDataManager.setVal(G_DataType.Score_Game, 1200);
        GameDataManager.setVal(G_DataType.Score_Game, 800);
        GameDataManager.addVal(G_DataType.Health, -30);
        GameDataManager.addCostItem(ItemID.Shield, 1);
        GameDataManager.addCostItem(ItemID.Magnet, 2);

        Console.WriteLine("Score_Highest: " + GameDataManager.getVali(G_DataType.Score_Highest));
        Console.WriteLine("Coin_Collection: " + GameDataManager.getVali(G_DataType.Coin_Collection));
        Console.WriteLine("Health: " + GameDataManager.getVali(G_DataType.Health));
        Console.WriteLine("current role index: " + GameDataManager.getCurrentRoleIndex());
        foreach (Item item in GameDataManager.getCostItems().Values)
        {
            // Casting id back to ItemID prints the enum name beside the number.
            Console.WriteLine("cost item " + (ItemID)item.id + " (" + item.id + "): Count " + item.Count);
        }
        Console.WriteLine("HasEnterLevelMode: " + GameDataManager.HasEnterLevelMode);
        Console.WriteLine("CurrentGaming: " + GameDataManager.CurrentGaming);
    }
}
