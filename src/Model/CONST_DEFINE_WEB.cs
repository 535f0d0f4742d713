/*
 * CONST_DEFINE_WEB_BLL.GetModel(int) looks rows up by ID and returns a model with ID 0 when none
 * match.
 */
namespace Model
{
    public class CONST_DEFINE_WEB
    {
        public int ID { get; set; }
        public string Remark { get; set; }
        public string ValueOfName { get; set; }
    }
}
