/*
 * The byte-array members get the cell's value without conversion; a null cell leaves them null.
 */
namespace Model
{
    public class RESULT_IMAGE
    {
        public byte[] Brake_Image { get; set; }
        public byte[] Lamp_Image { get; set; }
        public byte[] Power_Image { get; set; }
    }
}
