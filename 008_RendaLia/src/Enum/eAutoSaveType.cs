/*
 * Six autosave kinds; None is 2, so an unset value means ConfigurationEngine.
 */
namespace RendaLia.Enum
{
    public enum eAutoSaveType
    {
        ConfigurationEngine,
        Project,
        None,
        WizardLibrary,
        WizardSettings,
        UserInterfaceSettings
    }
}
