using Model;

namespace BLL
{
    public class RESULT_VEHICLE_INFO_BLL : BaseBLL<RESULT_VEHICLE_INFO> { }
    public class INSPECTION_STATION_INFO_BLL : BaseBLL<INSPECTION_STATION_INFO> { }
    public class INSPECTION_DEV_REG_INFO_BLL : BaseBLL<INSPECTION_DEV_REG_INFO> { }
    public class LOGIN_VEHICLE_INFO_BLL : BaseBLL<LOGIN_VEHICLE_INFO> { }
    public class RESULT_SDS_BLL : BaseBLL<RESULT_SDS> { }
    public class RESULT_VMAS_BLL : BaseBLL<RESULT_VMAS> { }
    public class RESULT_ZYJS_BLL : BaseBLL<RESULT_ZYJS> { }
    public class RESULT_LD_BLL : BaseBLL<RESULT_LD> { }
}
