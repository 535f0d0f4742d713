/*
 * Only JCLSH is kept; BaseBLL drops every other column of the row.
 */
namespace Model
{
    public class VEHICLE_DISPATCH
    {
        public string JCLSH { get; set; }
    }
}
