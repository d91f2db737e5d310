/*
 * Names five integer detail codes, 0 and 1 followed by 240, 241 and 255, leaving the values
 * between them unnamed.
 */
namespace AT_1000.Logic
{
    public enum LOG_CODE_DET_ID : int
    {
        TS500_LOG_CODE_DET_ID_START    =   0,
        TS500_LOG_CODE_DET_ID_END      =   1,
        TS500_LOG_CODE_DET_ID_NOTE     = 240,
        TS500_LOG_CODE_DET_ID_INVALID  = 241,
        TS500_LOG_CODE_DET_ID_SECRET   = 255,
    }
}
