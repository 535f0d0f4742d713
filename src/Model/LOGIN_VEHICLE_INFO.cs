/*
 * Only DCZZ and SFPDZC are kept; BaseBLL drops other columns, such as the VEHICLEID the tests
 * insert.
 */
namespace Model
{
    public class LOGIN_VEHICLE_INFO
    {
        public string DCZZ { get; set; }
        public string SFPDZC { get; set; }
    }
}
