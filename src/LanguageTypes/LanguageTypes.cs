/*
 * Declares eleven enums, one per area such as achievements, boosts, multiplayer and notifications,
 * and every member except those in LANGUAGES takes an implicit value from declaration order
 * starting at 0. Inserting, removing or reordering a member shifts every later value and changes
 * the meaning of any number already stored or sent elsewhere, while adding after the last member
 * keeps earlier values.
 */
namespace LanguageTypes
{
    /// <summary>
    /// None is 0, and MAX ends the list at 41, one past CLAIM at 40; any member added before MAX
    /// raises MAX.
    /// </summary>
    public enum ACHIEVMENTS {
        None,
        Completed_challenge,
        Need_PARAM_coins_to_buy,
        Save_moneyQQnowXX,
        Save_PARAMZZQQoffXX,
        NAME_CHANGE_BIKE_COLOR,
        NAME_COLLECT_X_GOLDEN_HELMETS,
        NAME_COMPLETE_1_CHALLENGE,
        NAME_COMPLETE_ALL_CHALLENGE,
        NAME_COMPLETE_ANY_LEVEL_OBW,
        NAME_COMPLETE_LVL_1_OBW,
        NAME_LVL_63_OBW,
        NAME_CRASH_X_TIMES,
        NAME_DO_X_BACKFLIPS,
        NAME_DO_X_FRONTFLIPS,
        NAME_DO_1_BACKFLIP,
        NAME_DO_1_FRONTFLIP,
        NAME_DRIVE_X_METERS,
        NAME_DRIVE_X_METERS_OBW,
        NAME_DRIVE_X_METERS_OFW,
        NAME_DROWN_X_TIMES,
        NAME_DRWON_1_TIME,
        NAME_EARN_X_COINS,
        NAME_FINISH_X_TIMES,
        NAME_FINISH_X_TRACKS,
        NAME_FINISH_1_BLVL,
        NAME_FINISH_ALL_BLVL,
        NAME_FINISHED_X_TRACKS,
        NAME_FLY_X_MINUTES,
        NAME_FLY_1_MINUTE,
        NAME_GET_X_STARS,
        NAME_GET_ALL_STARS,
        NAME_JUMP_X_TIMES,
        NAME_PRODUCE_BOOST,
        NAME_RACE_X_TIMES_IN_LEAGUE,
        NAME_RACE_ONCE_VS_FRIEND,
        NAME_UPGRADE_BIKE,
        NAME_USE_BOOST_ONCE,
        LVL_X,
        X_POINTS,
        CLAIM,
        MAX,
    }
    /// <summary>
    /// None is 0 and Booster_unlockedXX is 1, while the NAME_ members run from NAME_BLANK at 8 to
    /// NAME_SUPER_FUEL at 12.
    /// </summary>
    public enum BOOST {
        None,
        Booster_unlockedXX,
        DESC_BLANK,
        DESC_ICE,
        DESC_INVINC,
        DESC,
        MAGNET,
        DESC_SUPER_FUEL,
        NAME_BLANK,
        NAME_ICE,
        NAME_INVINC,
        NAME_MAGNET,
        NAME_SUPER_FUEL,
    }
    /// <summary>
    /// There is no None member here, nor in GARAGE, MISC or MP, so the default value of a field of
    /// this type is its first member, PRAISE_ALMOST (0).
    /// </summary>
    public enum FINISH {
        PRAISE_ALMOST,
        PRAISE_AWESOME,
        PRAISE_GOOD,
        PRAISE_GREAT,
    }
    public enum GARAGE {
        INFOPAN_MIN,
        INFOPAN_COUNT,
        INFOPAN_PERCENT,
        INFOPAN_TIME,
        UNLOCK_PLAY_MP,
        UNLOCK_UNLOCKED_AT_LVL,
        UNLOCKSTYLE,
    }
    /// <summary>
    /// Values start at AR = 1 and run to ZHT = 18, with en2 and ru2 pinned to 20 and 22. Because 0,
    /// 19 and 21 have no name, a default LANGUAGES field holds an unnamed 0, and Enum.IsDefined
    /// returns false for a cast 19.
    /// </summary>
    public enum LANGUAGES {
        AR = 1,
        DE,
        EN,
        ES,
        FR,
        HI,
        ID,
        IT,
        JA,
        KO,
        MS,
        NL,
        PT,
        RU,
        SV,
        TK,
        ZHS,
        ZHT,
        en2 = 20,
        ru2 = 22,
    }
    public enum MISC {
        LVL_UP_SUBTITLE_LVL_X_MINUS_LVL_Y,
        LOADING_X_PERC,
        NEW_STYLE_AFTER_LVL,
        SHOP_PREVIOUS,
    }
    public enum MP {
        ERROR_UNABLE_TEAM_SWITCH,
        FINISHCALL_DEFEAT,
        FINISHCALL_TIE,
        FINISHCALL_VICTORY,
        LVLS_COINS_PER_WIN,
        TEAM_RANK,
        TIME_DNF,
        TIME_PENDING,
        YOUR_TRIBUTE,
        TOP_YOUR_POSITION,
    }
    public enum NEWS {
        ACHIEVM_X_RDY,
        BOOST_RDY,
        INVITE_BONUS_X_COINS,
        MP_LEAGUE_SEASON_OVER_SOON,
        MP_LEAGUE_SEASON_OVER_VERY_SOON,
        MP_SEASON_X_IS_OVER,
        MP_TEAM_BLUE_WON,
        MP_TEAM_GREEN_WON,
        MP_TEAM_PURPLE_WON,
        MP_TEAM_RED_WON,
        PROMO_BUY_BIKE,
        PROMO_BUY_STYLE,
        PROMO_UPGRADE_BIKE,
    }
    /// <summary>
    /// Three runs of eleven members list the same suffixes in the same order: BODY_ANDROID_ at 0 to
    /// 10, IOS_ at 11 to 21 and TITLE_ANDROID_ at 22 to 32. Matching entries therefore differ by
    /// 11, for example BODY_ANDROID_SPIN_RDY is 10, IOS_SPIN_RDY is 21 and TITLE_ANDROID_SPIN_RDY
    /// is 32.
    /// </summary>
    public enum NOTIFICATIONS {
        BODY_ANDROID_12H_IF_MP,
        BODY_ANDROID_168H_RTRN_N_PLAY,
        BODY_ANDROID_1H_RTRN_N_PLAY,
        BODY_ANDROID_3H_RTRN_N_PLAY,
        BODY_ANDROID_72H_RTRN_N_PLAY,
        BODY_ANDROID_BIKE_4_STARS,
        BODY_ANDROID_BOOST_X_RDY,
        BODY_ANDROID_COMPL_MISSING_X_LVLS,
        BODY_ANDROID_MP_LEAGUE_OVER_SOON,
        BODY_ANDROID_PLAY_1H_GET_COINS,
        BODY_ANDROID_SPIN_RDY,
        IOS_12H_IF_MP,
        IOS_168H_RTRN_N_PLAY,
        IOS_1H_RTRN_N_PLAY,
        IOS_3H_RTRN_N_PLAY,
        IOS_72H_RTRN_N_PLAY,
        IOS_BIKE_4_STARS,
        IOS_BOOST_X_RDY,
        IOS_COMPL_MISSING_X_LVLS,
        IOS_MP_LEAGUE_OVER_SOON,
        IOS_PLAY_1H_GET_COINS,
        IOS_SPIN_RDY,
        TITLE_ANDROID_12H_IF_MP,
        TITLE_ANDROID_168H_RTRN_N_PLAY,
        TITLE_ANDROID_1H_RTRN_N_PLAY,
        TITLE_ANDROID_3H_RTRN_N_PLAY,
        TITLE_ANDROID_72H_RTRN_N_PLAY,
        TITLE_ANDROID_BIKE_4_STARS,
        TITLE_ANDROID_BOOST_X_RDY,
        TITLE_ANDROID_COMPL_MISSING_X_LVLS,
        TITLE_ANDROID_MP_LEAGUE_OVER_SOON,
        TITLE_ANDROID_PLAY_1H_GET_COINS,
        TITLE_ANDROID_SPIN_RDY,
    }
    /// <summary>
    /// Members follow text order, not numeric order: TITLE_LVL_1 is 0, TITLE_LVL_10 is 1,
    /// TITLE_LVL_2 is 2 and TITLE_LVL_9 is 9. As a result, casting 1 yields TITLE_LVL_10 rather
    /// than TITLE_LVL_2.
    /// </summary>
    public enum PLAYERXPLEVEL {
        TITLE_LVL_1,
        TITLE_LVL_10,
        TITLE_LVL_2,
        TITLE_LVL_3,
        TITLE_LVL_4,
        TITLE_LVL_5,
        TITLE_LVL_6,
        TITLE_LVL_7,
        TITLE_LVL_8,
        TITLE_LVL_9,
    }
    /// <summary>
    /// TWITT_A_066_BONUSS sits at 7, ahead of TWITT_A_010_BONUSS at 8, so value order does not
    /// follow the numbers in the names.
    /// </summary>
    public enum SHARE {
        FB_FRIEND_SELECTOR_TITLE,
        FB_INVITE_TITLE,
        FB_LINE_1,
        FB_LINE_2,
        FB_LINE_3,
        TWITT_BLANK,
        TWITT_A_066_BONUSS,
        TWITT_A_010_BONUSS,
        TWITT_A_020_BONUSS,
        TWITT_A_030_BONUSS,
        TWITT_A_050_BONUSS,
        TWITT_A_070_BONUSS,
    }
}
