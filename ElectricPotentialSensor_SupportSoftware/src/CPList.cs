namespace ElectricPotentialSensor_SupportSoftware
{
    /// <summary>
    /// 出力CPの添え字
    /// </summary>
    public enum CPList
    {
        CP1,
        CP2,
        CPNUM
    }

    /// <summary>
    /// 閾値・ヒステリシスの添え字
    /// </summary>
    public enum MODE
    {
        HIGH,
        LOW
    }
}
