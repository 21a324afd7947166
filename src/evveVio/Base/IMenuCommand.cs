using System.Drawing;

namespace evveVio.Base
{
    /// <summary>
    /// IMenu command
    /// potreben za stavkite od MainMenu
    /// </summary>
    public interface IMenuCommand
    {
        string ID { get;}
        string STR_ID { get; }
        void Execude();
        Image Icon { get; }
        /// <summary>
        /// Text is the only settable member; ID, STR_ID and Icon are read-only.
        /// </summary>
        string Text { get; set; }
    }
}
