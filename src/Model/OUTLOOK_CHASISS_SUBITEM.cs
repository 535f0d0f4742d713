namespace Model
{
    public class OUTLOOK_CHASISS_SUBITEM
    {
    }
}
