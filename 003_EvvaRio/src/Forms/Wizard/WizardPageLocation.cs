/*
 * Where a page sits in a wizard sequence: start, middle or end.
 */
namespace EvvaRio.Forms.Wizard
{
    public enum WizardPageLocation
    {
        Start,
        Middle,
        End
    }
}
