/*
 * Declares the localization enums: supported languages and the keys of the localized texts.
 * Languages are numbered from 1 and text keys from 0, with consecutive values in both.
 */
using UnityEngine;
using DG.Tweening;

namespace AutoLocalization
{
    //=====================================================================================================
    //■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□■□
    // AvailableLanguage用の列挙型
    public enum AvailableLanguage
    {
        /// <summary>
        /// Starting at 1 means the default value 0 of AvailableLanguage names no language, so an
        /// unset field can be told apart from English.
        /// </summary>
        English = 1,
        Japanese = 2,
        ChineseSimplified = 3,
        ChineseTraditional = 4,

        Korean = 5,
        Spanish = 6,
        German = 7,
        French = 8,

        Russian = 9,
        Italian = 10,
        Portuguese = 11,
    }

    // Localized text keys.
    public enum LocalizedTextKey
    {
        /// <summary>
        /// The keys run 0 to 27 with no gaps, so they can index an array of 28 strings. A new key
        /// would take 28.
        /// </summary>
        BtnPlayStart = 0,
        BtnLoadGame = 1,
        BtnHowToPlay = 2,
        Menu = 3,

        Language = 4,
        HelpTitle1 = 5,
        HelpTips1 = 6,
        HelpTitle2 = 7,

        HelpTips2 = 8,
        HelpTitle3 = 9,
        HelpTips3 = 10,
        HelpTitle4 = 11,

        HelpTips4 = 12,
        HelpTitle5 = 13,
        HelpTips5 = 14,
        WatchAds = 15,

        Congrats = 16,
        EscapeSuccess = 17,
        LostData = 18,
        WantToProceed = 19,

        EscapeGame = 20,
        Title = 21,
        Answer = 22,
        AdsError = 23,

        TryAgain = 24,
        Music = 25,
        Sound = 26,
        AdsInternet = 27
    }
    //==========================================================================================
    //==========================================================================================
}
