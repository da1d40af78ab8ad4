/*
 * Delegate type for seven-argument reply handlers: codes, request ID, data, length and info.
 */
namespace DockingWeb
{
    public delegate void ResponseFunc(int nType, int nResult, int nReqID, int nErrCode, string szData, uint nLength, string szInfo);
}
