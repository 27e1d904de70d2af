/*
 * Names dialog pages; members carry implicit values counting from zero, so reordering them changes
 * each index.
 */
namespace assistant_tool_v2.Diarogs
{
    public enum DialogPageIndex
    {
        ChildSelect,
        ConnectionSequence,
        FwBroken,
        FwBrokenEnterSerial,
        ConfigImport,
        StartRecConfirm,
        StopRecConfirm,
        PowerOff,
        SensorLogExport,
        OperationLogExport,
        sensorLogErase,
        FwUpdate
    }
}
