/*
 * Every member is a string, so a null cell in the station row arrives as "".
 */
namespace Model
{
    public class INSPECTION_STATION_INFO
    {
        public string LICENSE_NO { get; set; }
        public string STATION_ADDRESS { get; set; }
        public string STATION_NAME { get; set; }
        public string STATION_TEL { get; set; }
    }
}
