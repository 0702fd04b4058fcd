/*
 * Names the steps and results a flashing and factory-test run can report: bootloader and radio
 * steps with their failures, then the start of each test, then each test's outcome.
 */
namespace RoutesConfig.Controller
{
    public enum Status
    {
        // Start Bootloader phase
        SettingBeginAddress,
        DoesNotNeedSettingBeginAddress,
        EndSettingBeginAddress,
        ResetingRadio,
        EndResetingRadio,
        DetectingRadio,
        EndDetectingRadio,
        FlashingRadio,
        EndFlashingRadio,
        SendingHEXFile,
        ForcingBootMode,
        UpdateBeginAddressOnly,
        RadioNotDetectedError,
        FlashFail,
        FlashCancel,
        SessionFail,
        SessionExpired,
        ConnectionFail, 


        // Start Factory Test phase
        BeginConnectionTest,
        BeginHwVersionTest,
        BeginFwVersionTest,
        BeginFactoryTest,
        BeginSerialFlashTest,
        BeginAccelerometerTest,
        BeginDisconnectionTest,

        // Results test phase
        ConnectionTestPassed,
        ConnectionTestFail,
        HwVersionTestPassed,
        HwVersionTestFail,
        FwVersionTestPassed,
        FwVersionTestFail,
        SerialFlashTestPassed,
        SerialFlashTestFail,
        AccelerometerTestPassed,
        AccelerometerTestFail,
        DisconnectionTestPassed,
        DisconnectionTestFail
    }
}
