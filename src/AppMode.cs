/*
 * Lists the application modes, one of them an unconnected state.
 */
namespace assistant_tool_v2
{
    public enum AppMode
    {
        LoggerMode,
        FwUpdateMode,
        Logging,
        UnConnected
    }
}
