namespace SyteZa
{
    partial class frmDeveloperTools
    {
        private SteamAts _steam;
        private GameEditing _gameConfig;
        private ProfileEditing _profileConfig;

        private ToggleSwitch chkDeveloperMenu;
        private ToggleSwitch chkConsoleMenu;
        private ToggleSwitch chkSaveFileFormat;
        private ToggleSwitch chkSteeringWheel;
        private ToggleSwitch chkCamWindowLock;
        private ToggleSwitch chkPhysicalMirrors;
        private ToggleSwitch chkCargoOnRest;
        private ToggleSwitch chkTruckersMp;
        private ToggleSwitch chkTruckersMpModUpdate;
        private ToggleSwitch chkSuspensionInAutoReset_Dev;
        private ToggleSwitch chkPageSize;
    }
}
