/*
 * Assigns numeric codes to items and pickups: ItemID groups items by numeric range, with some
 * members named as starts of blocks, while PickUpType uses its own independent numbering.
 */
namespace CommLib
{
    /// <summary>
    /// 物品编码
    /// 0-19基础物品
    /// 20-29工具类物品
    /// 30-50宠物类物品
    /// 100-149主角类物品
    /// 150-199-技能类物品
    /// 201-210卡片类物品
    /// 900-1020
    /// </summary>
    public enum ItemID
    {
        None = 0,
        Diamond = 1,
        Coin = 2,
        Shield = 3,
        DoubleCoin = 4,
        Pet_Skill = 11,
        Magnet = 20,
        RideShard = 21,
        Suipian1 = 51,
        Suipian2 = 52,
        Suipian3 = 53,
        Suipian4 = 54,
        Suipian5 = 55,
        Suipian6 = 56,
        Suipian7 = 57,
        Suipian8 = 58,
        Suipian9 = 59,
        Suipian10 = 60,
        PetXiaobai = 30,
        Pet1 = 31,
        Pet2 = 32,
        Pet3 = 33,
        /// <summary>
        /// PetMax is 49, closing the pet block that starts at PetXiaobai 30, so pet codes fall in
        /// 30 to 49.
        /// </summary>
        PetMax = 49,
        PetNet = 70,
        Fish1 = 71,
        Fish2 = 72,
        Fish3 = 73,
        Fish4 = 74,
        Fish5 = 75,
        Fish6 = 76,
        Role1 = 100,
        Role2 = 101,
        Role3 = 102,
        Role4 = 103, //忍者
        Role5 = 104, //海盗
        Skill = 150,
        ToyCard1 = 201,
        ToyCard2 = 202,
        ToyCard3 = 203,
        ToyCard4 = 204,
        Physical = 240,
        Resurrect = 800,
        Lottery = 801,
        Free_Game = 802,
        VIP = 803,
        Level_Star = 804,

        Car = 805,
        Boomb = 806,
        Grass = 807,

        /// <summary>
        /// Skin_Start, Rider_Start and Snow_Board sit 30 apart, at 900, 930 and 960.
        /// </summary>
        Skin_Start = 900,
        Rider_Start = 930,
        Snow_Board = 960,
        DoubleAttack = 1000,
        HpRecover = 1001,
        YiJiBiSha =1002,
        PAOZHU=1003,
        /// <summary>
        /// ReelStart 1020, FragmentStart 1040 and WeaponStart 1100 leave gaps of 20 and 60 codes
        /// after them.
        /// </summary>
        ReelStart = 1020,
        FragmentStart = 1040,
        WeaponStart = 1100,
        GameLevel = 1150,
        Egg = 1160,


    }
    /// <summary>
    /// PickUpType codes are not ItemID values: a coin pickup is 39 while ItemID.Coin is 2.
    /// </summary>
    public enum PickUpType
    {
        //道具也用编号
        金币 = 39,
        钻石 = 40,
        积分 = 36,
        碎片 = 44,
        卡片 = 52,
        宝箱 = 53,
        抽奖券 = 57,
    }
}
