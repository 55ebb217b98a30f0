/*
 * Output language codes: Undefinded is 0, the default value, then twelve language-region pairs.
 */
namespace Melvemex.LanguageSystem
{
    public enum EOutputLanguage
    {
        Undefinded,

        EN_EN,

        NL_NL,

        NL_BE,

        FR_FR,

        FR_BE,

        RO_RO,

        DE_DE,

        IT_IT,

        ES_ES,

        SE_SE,

        RU_RU,

        CZ_CZ
    }
}
