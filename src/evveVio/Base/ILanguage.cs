/*
 * Read-only description of a language, implemented by Language.
 */
namespace evveVio.Base
{
    public interface ILanguage
    {
        string Name { get; }
        string EncodingName { get; }
        int CodePage { get; }
        string DisplayName { get; }
    }
}
