/*
 * Declares the enums shared across the game for card colours, sound clips, screen states, button
 * actions and symbol kinds, plus an empty class and a void, parameterless delegate type.
 */
using UnityEngine;

public enum CardColor
{
	Black,
	Red
}

/// <summary>
/// It has no members, so its instances carry no data.
/// </summary>
class IconDetail
{
}

namespace UnityEngine
{
public enum SOUND_CLIP
{
    SD_MENU_BG,
    SD_BUTTON,
    SD_MONEY_BLAST,
    SD_BIGWIN,
    SD_BTN_SPIN,
    SD_OUT_OF_CASH,
    SD_SLOT_COUNT,
    /// <summary>
    /// SD_SLOT_1 through SD_SLOT_10 take the values 7 to 16 in declaration order.
    /// </summary>
    SD_SLOT_1,
    SD_SLOT_2,
    SD_SLOT_3,
    SD_SLOT_4,
    SD_SLOT_5,
    SD_SLOT_6,
    SD_SLOT_7,
    SD_SLOT_8,
    SD_SLOT_9,
    SD_SLOT_10,
    SD_CARD_CORRECT_GUESS,
    SD_CARDS_WRONG_GUESS,
    SD_SPIN_WHEEL_BG,
    SD_ICON_MATCHED,
    SD_WHEEL_TOKEN,
    SD_SPIN_WHEEL
}
/// <summary>
/// Any method that takes no arguments and returns void matches this delegate.
/// </summary>
public delegate void CurrentState();

public enum GAME_STATE
{
    WHEEL_GAME,
    LOBBY_PAGE,
    LOADING_PAGE,
    STORE_PAGE,
    SETTINGS_PAGE,
    INGAME,
    BONUS_UP_GAME
}

public enum FunctionType   
{
    Spin,
    DecreaseLines,
    IncreaseLines,
    DecreaseBet,
    IncreaseBet,
    PayTable,
    MaxBet,
    Settings,
    Lobby,
    PayTableBack,
    PayTableRight,
    PayTableLeft,
    Store,
    WheelSpin,
    WheelContinue,
    BUTake,
    BUBlack,
    BURed,
    BUHeart,
    BUDiamond,
    BUClub,
    BUSpade,
    LobbyBtn,
    BonusUp,
    MoreGames,
    NoAds,
    Logout,
    Back,
    StoreToken,
    StoreBuy,
    Close,
    RateMe,
    SoundOnOff,
    MoreGameSetting,
    RateMeClose,
    RateMeOk,
    Share
}

public enum IconType
{
    Normal,
    Bonus,//Bonus symbol
    Scatter,
    Wild,
}
}
