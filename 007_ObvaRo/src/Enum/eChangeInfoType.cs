namespace ObvaRo.Enum
{
    /// <summary>
    /// Label indexes of the ChangeInfo entries (ChangeInfoList.Add takes an int): each one is the
    /// ID_Label shown before the old and new value.
    /// </summary>
    public static class eChangeInfoType
    {
        public const int FWVersion = (int)ID_Label.VersionFw;
        public const int SetupFileVersion = (int)ID_Label.VersionSetting;
    }
}
