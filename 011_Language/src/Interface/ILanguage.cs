/*
 * Implemented by objects whose texts LanguageManager reads and writes under LanguageSection,
 * recursing through LanguageKeys.
 */
using Language.Data;

namespace Language.Interface
{
    public interface ILanguage
    {
        string LanguageSection { get; }
        LanguageElement[] LanguageKeys { get; }
        void SelectLanguage();
    }
}
