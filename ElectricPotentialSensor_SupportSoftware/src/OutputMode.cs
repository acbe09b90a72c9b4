namespace ElectricPotentialSensor_SupportSoftware
{
    /// <summary>
    /// 出力の判定モード
    /// </summary>
    /// <remarks>センサのパラメータ値と同じ順番 (0:High, 1:Low, 2:Inside, 3:Outside, 4:OFF)</remarks>
    public enum OutputMode
    {
        High,
        Low,
        Inside,
        Outside,
        OFF
    }
}
