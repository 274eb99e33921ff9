/*
 * Keeps the game's shared values in one static table of G_Data slots indexed by G_DataType, and
 * publishes a change event through GameEventDispatcher whenever a registered slot is set or added
 * to through setVal or addVal. Initialize must run first: it registers the events, builds the
 * table and seeds default values, and every getter and setter indexes the table it creates.
 * StartGame, Reset and ResetInGame clear a range of per-run slots plus the cost items before a
 * run. Score and distance writes keep their best-ever slot up to date, and each G_Data stores its
 * numbers offset by its own random FLAG.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using project_cg;
using CommLib;
using GameFramework;

/// <summary>
/// 游戏数据统一管理类。
/// </summary>
public class GameDataManager
{

    /// <summary>
    /// 初始化所有控制器。
    /// </summary>
    public static void Initialize()
    {
        // The null check makes setup run once, so a second call does nothing. This also keeps
        // registerEvt from adding the same keys twice, since Dictionary.Add throws on a duplicate
        // key.
        if (mData == null)
        {
            registerEvt();
            // loadConfig has to run before any setVal below, because setVal indexes mData.data.
            loadConfig();

            // The activity is worked out from the local date at start-up and kept in the
            // Activity_ID slot.
            int activityId = getActivityId();
            setVal(G_DataType.Activity_ID, activityId);

            // -1 marks weapon, pet, rider and snowboard as not chosen; getCurrentRiderId,
            // getCurrentSnowboardId and getCurrentPetId return -1 for any negative stored value.
            var types = new List<G_DataType>();            
            types.Add(G_DataType.Weapon_Id);
            types.Add(G_DataType.Pet_ID);
            types.Add(G_DataType.Rider_ID);
            types.Add(G_DataType.Snow_Board_Index);
            var count = types.Count;
            for( int i =0;i < count; i++)
            {
                setVal(types[i], -1);
            }
            // -9999 stands for no level. Because this goes through the int setVal, it is also
            // saved under last_game_level__, and ResetInGame only treats a level of 0 or more as
            // level mode.
            setVal(G_DataType.Game_Level, -9999);
            CurrentGaming = false;
        }
    }

    /// <summary>
    /// Maps the local date to an activity: October 31 to November 6 gives Activity_Wanshengji,
    /// December 19 to 31 gives Activity_Christmas, and any other day gives Normal. For example,
    /// November 3 hits case 11 with day 3 &lt;= 6, so the result is Activity_Wanshengji.
    /// </summary>
    public static int getActivityId()
    {
        int id = ActivityIdD.Normal;
        int month = DateTime.Now.Month;
        int day = DateTime.Now.Day;
        switch (month)
        {
            case 10:
                if (day >= 31)
                {
                    id = ActivityIdD.Activity_Wanshengji;
                }
                break;
            case 11:
                if (day <= 6)
                {
                    id = ActivityIdD.Activity_Wanshengji;
                }
                break;
            case 12:
                if (day >= 19 && day <= 31)
                {
                    id = ActivityIdD.Activity_Christmas;
                }
                break;
        }
        return id;
    }

    /// <summary>
    /// 任意地方存储数据接口采用的是字典（key - value）。key 就是下面预定义的枚举常量
    /// </summary>
    static Dictionary<G_DataType, GameEvent> events = new Dictionary<G_DataType, GameEvent>();

    /// <summary>
    /// Items collected during a run, keyed by the int value of their ItemID; emptied by Reset and
    /// ResetInGame.
    /// </summary>
    static Dictionary<int, Item> costItems = new Dictionary<int, Item>();

    /// <summary>
    /// 用一个长整型记录所有事件监听
    /// </summary>
    static long eventFlags = 0L;

    /// <summary>
    /// There is one preallocated event object per registered slot. setVal and addVal dispatch the
    /// same instance on every change, so writes allocate no new events.
    /// </summary>
    static G_ConsumeEvent mConsumeEVT = new G_ConsumeEvent(0);
    static G_GameStatusEvent mGameStatusEvt = new G_GameStatusEvent();
    static G_HealthEvent mHealthEvt = new G_HealthEvent();
    static G_CollectionCoinEvent mCollectionCoinEvt = new G_CollectionCoinEvent();
    static G_KillNpcEvent mKillNpcEvent = new G_KillNpcEvent();
    /// <summary>
    /// ResetInGame overwrites curLevelId on this object before each dispatch.
    /// </summary>
    static G_StartGameEvent mStartGameEvent = new G_StartGameEvent(-999);
    static G_TaskProgressChangeEvent mTaskProgressEvent = new G_TaskProgressChangeEvent();
    static G_TimeRemainChangeEvent mTimeRemainChangeEvent = new G_TimeRemainChangeEvent();

    /// <summary>
    /// 真实的数据结构
    /// </summary>
    static G_DataInfo mData;

    /// <summary>
    /// 是否进过关卡模式, 默认为：否
    /// </summary>
    public static bool HasEnterLevelMode
    {
        // True only when the stored int is exactly 1; a missing key reads as 0, so a fresh install
        // reports false.
        get
        {
            return PlayerUtils.GetInt("is_user_has_enter_level_mode", 0) == 1;
        }
        set
        {
            PlayerUtils.Save("is_user_has_enter_level_mode", 1);
        }
    }

    /// <summary>
    /// 当前跑酷状态
    /// </summary>
    public static bool CurrentGaming
    {
        get
        {
            // The flag is kept as 1 or 0 in the G_DataType.Count slot of the shared table, so it
            // goes through the same setVal path as other values.
            return getVali(G_DataType.Count) == 1;
        }
        set
        {
            Log.d("CurrentGaming : " + value);
            setVal(G_DataType.Count, value ? 1 : 0);
        }
    }
    /// <summary>
    /// 添加道具。与ItemManager中添加不能同时使用。
    /// </summary>
    public static void addCostItem(ItemID id, int nums)
    {
        // The first add of an id clones the template item from ItemManager; later adds only grow
        // its Count, so calls with 2 and then 3 add 5 to the clone's starting Count.
        if (!costItems.ContainsKey((int)id))
        {
            Item item = ItemManager.instance.CloneItem((int)id);
            costItems.Add((int)id,item);
        }
        costItems[((int)id)].Count += nums;
    }

    /// <summary>
    /// Returns the live dictionary rather than a copy, so callers see later additions and the
    /// clearing done by Reset and ResetInGame.
    /// </summary>
    public static Dictionary<int, Item> getCostItems()
    {
        return costItems;
    }

    /// <summary>
    /// These three getters read the slot directly. With tryParse false, each returns its own field
    /// whatever type was last written; with true, G_Data converts from the last written kind.
    /// </summary>
    public static float getValf(G_DataType type, bool tryParse = false)
    {
        return mData.data[(int)type].getValf(tryParse);
    }

    public static int getVali(G_DataType type, bool tryParse = false)
    {
        return mData.data[(int)type].getVali(tryParse);
    }

    public static string getValstr(G_DataType type, bool tryParse = false)
    {
        return mData.data[(int)type].getValstr(tryParse);
    }

    /// <summary>
    /// 获取当前使用的角色ID.
    /// 如果小于100，则返回角色界面上的Index
    /// 如果大于100可能是角色的ID，则需要通过CharacterView来查找
    /// </summary>
    /// <returns>The current role identifier.</returns>
    public static int getCurrentRoleIndex()
    {
        // Role_Id may hold either a screen index or a full id at or above ItemID.Role1.
        // Subtracting Role1 turns an id into its index, so Role1 + 3 gives 3, while a stored 3 is
        // returned as is.
        int roleId = getVali(G_DataType.Role_Id);
        return roleId >= (int)ItemID.Role1 ? (roleId - (int)ItemID.Role1) : roleId;
    }

    /// <summary>
    /// 获取当前使用的角色ID.
    /// 如果小于100，则根据个格子的信息进行相加获取真实ID
    /// 如果大于100，则直接返回
    /// </summary>
    /// <returns>The current role identifier.</returns>
    public static int getCurrentRoleId()
    {
        // The reverse mapping: a stored index 3 becomes Role1 + 3, and a stored full id is
        // returned unchanged.
        int roleId = getVali(G_DataType.Role_Id);
        return roleId < (int)ItemID.Role1 ? (roleId + (int)ItemID.Role1) : roleId;
    }

    public static int getCurrentRiderIndex()
    {
        int riderId = getVali(G_DataType.Rider_ID);
        // A negative value is the -1 'not chosen' marker from Initialize and is reported as -1
        // rather than converted.
        if (riderId < 0)
        {
            return -1;
        }
        // Same index/id split as the role getters, using ItemID.Rider_Start as the base.
        return riderId >= (int)ItemID.Rider_Start ? (riderId - (int)ItemID.Rider_Start) : riderId;
    }

    public static int getCurrentRiderId()
    {
        int riderId = getVali(G_DataType.Rider_ID);
        if (riderId < 0)
        {
            return -1;
        }
        return riderId < (int)ItemID.Rider_Start ? riderId + (int)ItemID.Rider_Start : riderId;
    }

    public static int getCurrentSnowboardIndex()
    {
        // Snowboards follow the rider rule with ItemID.Snow_Board as the base, including the -1
        // result for a negative slot.
        int snowboardId = getVali(G_DataType.Snow_Board_Index);
        if (snowboardId < 0)
        {
            return -1;
        }
        return snowboardId >= (int)ItemID.Snow_Board ? (snowboardId - (int)ItemID.Snow_Board) : snowboardId;
    }

    public static int getCurrentSnowboardId()
    {
        int snowboardId = getVali(G_DataType.Snow_Board_Index);
        if (snowboardId < 0)
        {
            return -1;
        }
        return snowboardId < (int)ItemID.Snow_Board ? snowboardId + (int)ItemID.Snow_Board : snowboardId;
    }

    public static GameChannel getCurrentChannel()
    {
        // The channel is kept as its int value in the GAME_CHANNEL slot and cast back to
        // GameChannel on read.
        return (GameChannel)(getVali(G_DataType.GAME_CHANNEL));
    }

    public static void setCurrentChannel(GameChannel channel)
    {
        setVal(G_DataType.GAME_CHANNEL, (int)channel);
    }

    public static int getCurrentPetIndex()
    {
        int petId = getVali(G_DataType.Pet_ID);
        // This getter has no negative check of its own; the result comes only from the comparison
        // with ItemID.Pet1.
        return petId >= (int)ItemID.Pet1 ? (petId - (int)ItemID.Pet1) : petId;
    }

    public static int getCurrentPetId()
    {
        int petId = getVali(G_DataType.Pet_ID);
        if (petId < 0)
        {
            return -1;
        }
        return petId < (int)ItemID.Pet1 ? petId + (int)ItemID.Pet1 : petId;
    }

    /// <summary>
    /// 初始化配置文件
    /// </summary>
    static void loadConfig ()
    {
        // There are 151 slots. Every G_DataType used with the accessors must cast to 0..150, or
        // the array index throws IndexOutOfRangeException.
        int count = 151;
        mData = new G_DataInfo ();
        mData.data = new G_Data[count];
        for (int i = 0; i < count; i ++) {
            // Each slot is a separate G_Data, so each gets its own random FLAG offset.
            mData.data [i] = new G_Data ();
        }
	}


    /// <summary>
    /// Links seven data slots to their preallocated event objects and ORs one constant per slot
    /// into eventFlags. setVal and addVal dispatch only for these seven types.
    /// </summary>
    private static void registerEvt()
    {
        events.Add(G_DataType.Game_Status, mGameStatusEvt);
        eventFlags |= 4L;

        events.Add(G_DataType.Last_Consume_Prop, mConsumeEVT);
        eventFlags |= 1125899906842624L;

        events.Add(G_DataType.Health, mHealthEvt);
        eventFlags |= 1099511627776L;

        events.Add(G_DataType.Coin_Collection, mCollectionCoinEvt);
        eventFlags |= 549755813888L;

        events.Add(G_DataType.Kill_NPC, mKillNpcEvent);
        eventFlags |= 4398046511104L;

        events.Add(G_DataType.Task_Progress, mTaskProgressEvent);
        eventFlags |= 2251799813685248L;


        events.Add(G_DataType.Game_Time_Remain, mTimeRemainChangeEvent);
        eventFlags |= 281474976710656L;
    }

    public static void SetGameMode(int model)
    {
        setVal(G_DataType.Game_Mode, model);
    }


    public static int GetCurrentGameMode()
    {
        return getVali(G_DataType.Game_Mode);
    }

    /// <summary>
    /// 判断事件是否已注册
    /// </summary>
    /// <returns><c>true</c>, if event was registered, <c>false</c> otherwise.</returns>
    /// <param name="type">Type.</param>
    private static bool hasEvent(G_DataType type)
    {
        // A slot has an event only if registerEvt added it, so this is false for every other type.
        return events.ContainsKey(type);
    }


    /// <summary>
    /// 开始游戏前调用一次的初始化。
    /// </summary>
    /// <param name="roleId">Role identifier.</param>
    /// <param name="weaponId">Weapon identifier.</param>
    /// <param name="levelId">Level identifier.</param>
    /// <param name="maxHealth">Max health.</param>
    public static void StartGame(int roleId, int weaponId, int levelId, int maxHealth)
    {
        // Reset runs first so that the values written next are not cleared afterwards if they fall
        // inside the Var_Start..Var_End range.
        Reset();
        setVal(G_DataType.Role_Id, roleId);
        setVal(G_DataType.Weapon_Id, weaponId);
        setVal(G_DataType.Game_Level, levelId);
        // Health_Max is written before Health, so a listener to the Health event (Health_Max has
        // none) can already read the new maximum.
        setVal(G_DataType.Health_Max, maxHealth);
        setVal(G_DataType.Health, maxHealth);
    }

    /// <summary>
    /// 清除游戏中的置数据。主要是清除非break类型的数据。
    /// </summary>
    public static void Reset()
    {
        // The range includes Var_End and walks the enum by incrementing it. The slots are cleared
        // straight through G_Data.Reset, so no change events fire for them.
        for (G_DataType i = G_DataType.Var_Start; i <= G_DataType.Var_End; i++)
        {
            mData.data[(int)i].Reset();
        }
        costItems.Clear();
        DynamicData.Clear();
    }

    /// <summary>
    /// 重新设置int类型的数据值
    /// </summary>
    /// <param name="type">Type.</param>
    /// <param name="val">Value.</param>
    public static void setVal(G_DataType type, int val)
    {
        mData.data[(int)type].setVal(val);
        if (hasEvent(type))
        {
            GameEventDispatcher.dispatcherEvent(null, events[type]);
        }
        // Only this int overload saves Game_Level; setting it as a float or string does not
        // persist it.
        if(type == G_DataType.Game_Level)
        {
            PlayerUtils.Save("last_game_level__", val);
        }
        switch (type)
        {
            // Score_Game and Distance_Game raise their best-ever slot when exceeded: with
            // Score_Highest 120, writing 150 makes it 150, while writing 100 leaves 120. The
            // nested setVal targets a different type, so the recursion stops after one level.
            case G_DataType.Score_Game:
                int curHigher = getVali(G_DataType.Score_Highest);
                int curScore = getVali(G_DataType.Score_Game);
                if (curHigher < curScore)
                {
                    setVal(G_DataType.Score_Highest, curScore);
                }
                break;
            case G_DataType.Distance_Game:
                int curHigherDistance = getVali(G_DataType.Distance_Highest);
                int curDistance = getVali(G_DataType.Distance_Game);
                if (curHigherDistance < curDistance)
                {
                    setVal(G_DataType.Distance_Highest, curDistance);
                }
                break;
        }
    }

    public static void addVal(G_DataType type, int val)
    {
        // Adds to the slot, then applies the same notify and best-value steps as setVal, without
        // saving Game_Level.
        mData.data[(int)type].addVal(val);
        if (hasEvent(type))
        {
            GameEventDispatcher.dispatcherEvent(null, events[type]);
        }
        switch (type)
        {
            case G_DataType.Score_Game:
                int curHigher = getVali(G_DataType.Score_Highest);
                int curScore = getVali(G_DataType.Score_Game);
                if (curHigher < curScore)
                {
                    setVal(G_DataType.Score_Highest, curScore);
                }
                break;
            case G_DataType.Distance_Game:
                int curHigherDistance = getVali(G_DataType.Distance_Highest);
                int curDistance = getVali(G_DataType.Distance_Game);
                if (curHigherDistance < curDistance)
                {
                    setVal(G_DataType.Distance_Highest, curDistance);
                }
                break;
        }
    }

    /// <summary>
    /// 设置float类型数据
    /// </summary>
    /// <param name="type">Type.</param>
    /// <param name="val">Value.</param>
    public static void setVal(G_DataType type, float val)
    {
        // The float overload writes only the float field. G_Data keeps the int and float fields
        // apart, so getVali without tryParse still returns the separate int value, and best values
        // are compared as floats here.
        mData.data[(int)type].setVal(val);
        if (hasEvent(type))
        {
            GameEventDispatcher.dispatcherEvent(null, events[type]);
        }
        switch (type)
        {
            case G_DataType.Score_Game:
                float curHigher = getValf(G_DataType.Score_Highest);
                float curScore = getValf(G_DataType.Score_Game);
                if (curHigher < curScore)
                {
                    setVal(G_DataType.Score_Highest, curScore);
                }
                break;
            case G_DataType.Distance_Game:
                float curHigherDistance = getValf(G_DataType.Distance_Highest);
                float curDistance = getValf(G_DataType.Distance_Game);
                if (curHigherDistance < curDistance)
                {
                    setVal(G_DataType.Distance_Highest, curDistance);
                }
                break;
        }
    }

    public static void addVal(G_DataType type, float val)
    {
        mData.data[(int)type].addVal(val);
        if (hasEvent(type))
        {
            GameEventDispatcher.dispatcherEvent(null, events[type]);
        }
        switch (type)
        {
            case G_DataType.Score_Game:
                float curHigher = getValf(G_DataType.Score_Highest);
                float curScore = getValf(G_DataType.Score_Game);
                if (curHigher < curScore)
                {
                    setVal(G_DataType.Score_Highest, curScore);
                }
                break;
            case G_DataType.Distance_Game:
                float curHigherDistance = getValf(G_DataType.Distance_Highest);
                float curDistance = getValf(G_DataType.Distance_Game);
                if (curHigherDistance < curDistance)
                {
                    setVal(G_DataType.Distance_Highest, curDistance);
                }
                break;
        }
    }

    /// <summary>
    /// 设置字符啊格式的数据
    /// </summary>
    /// <param name="type">Type.</param>
    /// <param name="val">Value.</param>
    public static void setVal(G_DataType type, string val)
    {
        // String values only notify listeners; they take no part in best-value tracking or level
        // saving.
        mData.data[(int)type].setVal(val);
        if (hasEvent(type))
        {
            GameEventDispatcher.dispatcherEvent(null, events[type]);
        }
    }

    public static void setVal(G_DataType type, int index, int num)
    {
        G_Data data = mData.data[(int)type];
        // A negative index skips the per-index list and writes only the slot itself.
        if (index >= 0)
        {
            // The list is padded with fresh G_Data entries until index exists: with 0 entries and
            // index 2, three entries are added and entry 2 gets the value.
            if (data.list.Count <= index)
            {
                for (int i = data.list.Count; i <= index; i++)
                {
                    data.list.Add(new G_Data());
                }
            }
            data.list[index].setVal(num);

        }

        // The slot's own value is then set to num as well. It therefore holds the last value
        // written to any index, and the usual event and best-value steps run.
        setVal(type, num);

    }

    public static void addVal(G_DataType type, int index, int num)
    {
        G_Data data = mData.data[(int)type];
        if (index >= 0)
        {
            if (data.list.Count <= index)
            {
                for (int i = data.list.Count; i <= index; i++)
                {
                    data.list.Add(new G_Data());
                }
            }
            data.list[index].addVal(num);

        }


        // Unlike the set variant, the slot's own value accumulates every index's additions, so it
        // acts as a total: adding 5 at index 0 and 3 at index 2 raises the slot by 8.
        addVal(type, num);
    }

    public static int getVali(G_DataType type, int index)
    {
        var data = mData.data[(int)type];
        if (index >= 0)
        {
            // An index past the end reads as 0 without growing the list; a negative index reads
            // the slot itself.
            if (data.list.Count <= index)
            {
                return 0;
            }
            return data.list[index].getVali();


        }
        return mData.data[(int)type].getVali();
    }

    public static G_Data getData(G_DataType type)
    {
        return mData.data[(int)type];
    }

    public static void setVal(G_DataType type, int index, float num)
    {
        G_Data data = mData.data[(int)type];
        if (index >= 0)
        {
            if (data.list.Count <= index)
            {
                for (int i = data.list.Count; i <= index; i++)
                {
                    data.list.Add(new G_Data());
                }
            }
            data.list[index].setVal(num);

        }

        setVal(type, num);
    }

    public static void addVal(G_DataType type, int index, float num)
    {
        G_Data data = mData.data[(int)type];
        if (index >= 0)
        {
            if (data.list.Count <= index)
            {
                for (int i = data.list.Count; i <= index; i++)
                {
                    data.list.Add(new G_Data());
                }
            }
            data.list[index].addVal(num);

        }


        addVal(type, num);
    }

    /// <summary>
    /// Float counterpart of the indexed int read: 0 for a missing index, and the slot itself for a
    /// negative one.
    /// </summary>
    public static float getValf(G_DataType type, int index)
    {
        var data = mData.data[(int)type];
        if (index >= 0)
        {
            if (data.list.Count <= index)
            {
                return 0;
            }
            return data.list[index].getValf();

        }
        return data.getValf();
    }

    /// <summary>
    /// PickUpType values are cast straight to G_DataType, so each pickup kind uses the slot with
    /// the same numeric value.
    /// </summary>
    public static void addVal(PickUpType type, float num = 1f)
    {
        addVal((G_DataType)(type), num);
    }

    public static void addVal(PickUpType type, int num = 1)
    {
        addVal((G_DataType)(type), num);
    }

    public static void addVal(PickUpType type, int index, int num)
    {

        addVal((G_DataType)(type), index, num);
    }

    public static void addVal(PickUpType type, int index, float num)
    {

        addVal((G_DataType)(type), index, num);
    }

    public static float getValf(PickUpType type)
    {
        return getValf((G_DataType)(type));
    }

    public static float getValf(PickUpType type, int index)
    {
        return getValf((G_DataType)(type), index);
    }

    public static int getVali(PickUpType type)
    {
        return getVali((G_DataType)(type));
    }

    public static int getVali(PickUpType type, int index)
    {
        return getVali((G_DataType)(type), index);
    }


    /// <summary>
    /// Clears one slot and its per-index entries through G_Data.Reset, so no event is dispatched
    /// and the list keeps its length.
    /// </summary>
    public static void resetVal(G_DataType type)
    {
        var data = mData.data[(int)type];
        data.Reset();
        if (data.list != null)
        {
            var count = data.list.Count;
            for (int i = 0; i < count; i++)
            {
                data.list[i].Reset();
            }
        }
    }


    public static void ResetInGame()
    {
        Log.d("ResetInGame");
        // Unlike Reset, this loop excludes its upper marker, D_Reset_At_Game_Start_End, so the two
        // resets need not clear the same slots.
        for(G_DataType i = G_DataType.Var_Start;i < G_DataType.D_Reset_At_Game_Start_End; i++)
        {
            mData.data[(int)i].Reset();
        }
        costItems.Clear();
        DynamicData.Clear();
        // The start event is sent after the clearing, so its listeners see the cleared values. The
        // dispatcher routes it by the event's tag; the string here is passed only as the sender.
        mStartGameEvent.curLevelId = getVali(G_DataType.Game_Level);
        GameEventDispatcher.dispatcherEvent("G_StartGameEvent", mStartGameEvent);
        // A level id of 0 or more counts as level mode and is remembered in player storage; the
        // -9999 set by Initialize does not count.
        if (mStartGameEvent.curLevelId >= 0)
        {
            HasEnterLevelMode = true;
        }
        CurrentGaming = true;
    }

}

/// <summary>
/// Serializable wrapper around the slot array that loadConfig fills.
/// </summary>
[Serializable]
class G_DataInfo
{
    [SerializeField]
    public G_Data[] data;
}

/// <summary>
/// 用于适配 ActionScript3的数据类型
/// </summary>
[Serializable]
public class G_Data
{

    /// <summary>
    /// 防止JSON.deserial，出现语言问题
    /// </summary>
    public G_Data()
    {
        // Random.Range with ints excludes the maximum, so FLAG is 124 to 878. Reset runs after
        // FLAG is chosen because the Ival and Fval setters add FLAG.
        FLAG = UnityEngine.Random.Range(124, 879);
        Reset();
    }
    public void Reset()
    {
        Ival = 0;
        Fval = 0;
        sVal = "";
        // The list is created once and then kept; nested entries are reset in place rather than
        // removed, so the list keeps its length.
        if(list == null)
        {
           list = new List<G_Data>();
        }
        for(int i =0;i < list.Count; i++)
        {
            list[i].Reset();
        }
    }

    /// <summary>
    /// Records the kind of the last write. Reset leaves it unchanged, and the getters only use it
    /// when tryParse is true.
    /// </summary>
    internal G_ValueType mType = G_ValueType.Int;


    /// <summary>
    /// FLAG is private and has no SerializeField, while iVal and fVal do, so only the offset values
    /// are serialized.
    /// </summary>
    private int FLAG = 0;

    #region 为了保护用户，不让用户修改存档， 其数据进行加FLAG操作
    [SerializeField]
    private int iVal;
    /// <summary>
    /// The stored value is value plus FLAG: with FLAG 300, setting 5 stores 305, and reading gives
    /// 305 - 300 = 5. A stored number only makes sense together with the FLAG of the same instance.
    /// </summary>
    private int Ival
    {
        set
        {
            // 赋值的时候，数据进行加密。
            iVal = value + FLAG;
        }
        get
        {
            // 获取时，数据进行解密
            return iVal - FLAG;
        }
    }

    [SerializeField]
    private float fVal;

    private float Fval
    {
        set
        {
            // 赋值的时候，数据进行加密。
            fVal = value + FLAG;
        }
        get
        {
            // 获取时，数据进行解密
            return fVal - FLAG;
        }
    }
    #endregion

    [SerializeField]
    private string sVal;
    /// <summary>
    /// Per-index child values used by the indexed accessors in GameDataManager.
    /// </summary>
    public List<G_Data> list;
    public void setVal(int val)
    {
        mType = G_ValueType.Int;
        Ival = val;
    }

    public void addVal(int val)
    {
        mType = G_ValueType.Int;
        // Compound assignment reads through the getter and writes through the setter, so the
        // offset is removed and re-added: with FLAG 300, stored 305 plus 2 becomes 307.
        Ival += val;
    }

    public void setVal(float val)
    {
        mType = G_ValueType.Float;
        Fval = val;
    }

    public void addVal(float val)
    {
        mType = G_ValueType.Float;
        Fval += val;
    }

    public void setVal(string val)
    {
        mType = G_ValueType.String;
        sVal = val;
    }

    /// <summary>
    /// Without tryParse, the float field is returned whatever mType is. With it, the last written
    /// kind is converted, and a string that does not parse gives -1.
    /// </summary>
    public float getValf(bool tryParse = false)
    {
        if (tryParse)
        {
            switch (mType)
            {
                case G_ValueType.Int: return Ival;
                case G_ValueType.Float: return Fval;
                case G_ValueType.String:
                    {
                        float val = -1;
                        if (!float.TryParse(sVal, out val)) val = -1;
                        return val;
                    }
            }
        }
        return Fval;
    }

    public int getVali(bool tryParse = false)
    {
        if (tryParse)
        {
            switch (mType)
            {
                case G_ValueType.Int: return Ival;
                // A float is cast with truncation toward zero, so 2.7 gives 2 and -2.7 gives -2. A
                // string "12" gives 12, and "abc" gives -1.
                case G_ValueType.Float: return (int)Fval;
                case G_ValueType.String:
                    {
                        int val = -1;
                        if (!int.TryParse(sVal, out val)) val = -1;
                        return val;
                    }
            }
        }
        return Ival;
    }

    public string getValstr(bool tryParse = false)
    {
        // try to parse to convert data ！！！
        if (tryParse)
        {
            switch (mType)
            {
                // Int and float are turned into text with their default ToString; without tryParse
                // only the string field is returned.
                case G_ValueType.Int: return Ival.ToString();
                case G_ValueType.Float: return Fval.ToString();
                case G_ValueType.String: return sVal;
            }
        }
        return sVal;
    }

    public G_ValueType getValueType()
    {
        return mType;
    }
}
