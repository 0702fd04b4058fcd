namespace RoutesConfig.Controller
{
    //Tells if the factory test will flash the Gob-bootloader or a third part application
    public enum AppType
    {
        /// <summary>
        /// GobBootLoader is first, so it is the default value of an unset AppType.
        /// </summary>
        GobBootLoader,
        ThirdPart,
        Os = GobBootLoader
    }
}
