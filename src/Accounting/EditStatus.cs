/*
 * Lists four edit states for a record: neutral, new, edited and deleted.
 */
namespace Accounting
{
    public enum EditStatus
    {
        _Neutral,
        _New,
        _Edit,
        _Delete
    }
}
