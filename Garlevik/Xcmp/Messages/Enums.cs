namespace Garlevik.Xcmp.Messages
{
    /// <summary>
    /// What a radio status request asks for.
    /// </summary>
    public enum StatusCondition : byte
    {
        RadioId = 0x01,
        SerialNumber = 0x02,
        ModelNumber = 0x03,
        ModeCondition = 0x04,
        NetId = 0x05,
        GroupNetId = 0x06,
        RemoteStatus = 0x07,
        DeviceType = 0x08
    }

    /// <summary>
    /// Which version a version info request asks for: the radio's firmware, the GOB's hardware
    /// (GOBI2C3) or the GOB's application firmware (ThirdPartyApp).
    /// </summary>
    public enum VerInfoDeviceType : byte
    {
        Radio = 0x00,
        GOBI2C3 = 0x01,
        ThirdPartyApp = 0x02,
        Hardware = GOBI2C3,
        Firmware = ThirdPartyApp
    }

    public enum ResultCodes : byte
    {
        Ok = 0x00,
        Failure = 0x01
    }

    /// <summary>
    /// Data transfer functions. A session reply is its request with 0x10 added; the flash access
    /// replies carry the function of their request.
    /// </summary>
    public enum DataTransferFunction : byte
    {
        DataSessionStartRequest = 0x00,
        DataSessionEndRequest = 0x01,
        SingleDataUnitRequest = 0x02,
        FlashCAccessOpen = 0x03,
        FlashCAccessClose = 0x04,
        DataSessionStartReply = 0x10,
        DataSessionEndReply = 0x11,
        SingleDataUnitReply = 0x12
    }

    public enum DataProtocol : byte
    {
        None = 0x00,
        Ascii = 0x01,
        GobFlash = 0x02,
        GobDiagnostics = 0x03
    }

    public enum DataSessionState : byte
    {
        Running = 0x01,
        Current = Running
    }

    /// <summary>
    /// The first byte of a data broadcast payload sent to or by the GOB. The radio answers
    /// GetActiveApp with GetActiveApp and a second byte, 0x01 for the boot loader and 0x02 for the
    /// third-party application; HexData with HexDataResult (accepted) or HexDataAck (refused);
    /// ResetToApp (a 4-byte start vector) with SetStartVector; BeginFactoryTest with the results,
    /// whose first byte is 0x10 (see XcmpController.AnalyseFactoryTestResults).
    /// </summary>
    public enum GobFlashMessageType : byte
    {
        StartAppRequest = 0x01,
        StartAppResult = 0x02,
        ResetToApp = 0x03,
        ResetToAppResult = 0x04,
        HexData = 0x05,
        HexDataAck = 0x06,
        HexDataResult = 0x07,
        GetActiveApp = 0x08,
        SetStartVector = 0x09,
        BeginFactoryTest = 0x0A
    }

    /// <summary>
    /// Device types of the device init status and device management. GOB is also the device type
    /// in bits 8-15 of its sysmap logical identifier.
    /// </summary>
    public enum DeviceType : byte
    {
        Radio = 0x01,
        GOB = 0x07
    }

    public enum XcmpDeviceAttribute : byte
    {
        /// <summary>
        /// 0 for a mobile radio, anything else for a portable.
        /// </summary>
        RadioType = 0x01
    }

    public enum GobFunction : byte
    {
        GobReset = 0x01,
        ForceBootMode = 0x02
    }

    /// <summary>
    /// The one-byte payload of a self-test single data unit request.
    /// </summary>
    public enum SelfTestType : byte
    {
        SerialFlash = 0x01,
        Accelerometer = 0x02
    }

    public enum ShutDownFunction : byte
    {
        ShutdownRequest = 0x01
    }

    public enum ShutdownReason : byte
    {
        MenuNoUser = 0x01
    }

    public enum XcmpOpCode : ushort
    {
        RadioStatusRequest = 0x0001,
        VersionInfoRequest = 0x0002,
        DataRequest = 0x0003,
        DevMgmtRequest = 0x0004,
        ShutDownRequest = 0x0005,
        RadioStatusReply = 0x8001,
        VersionInfoReply = 0x8002,
        DataReply = 0x8003,
        DevMgmtReply = 0x8004,
        DataBroadcast = 0xB003,
        DevInitStatus = 0xB006
    }
}
