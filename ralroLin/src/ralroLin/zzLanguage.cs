/*
 * Declares an empty zzLanguage class whose Language region has no members.
 */
namespace ralroLin
{
    public class zzLanguage
    {
        #region Language
        #endregion

    }
}
