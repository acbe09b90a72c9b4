namespace ElectricPotentialSensor_SupportSoftware
{
    /// <summary>
    /// 測定モード
    /// </summary>
    /// <remarks>センサのパラメータ値と同じ順番 (0:Normal, 1:High Voltage, 2:Ion balance)</remarks>
    public enum MeasurementMode
    {
        Normal,
        HighVoltage,
        IonBalance
    }
}
