/*
 * Declares a parameterless void callback type for the controls namespace.
 */
namespace ConfigAdvisorUI.View.Controls
{
    public delegate void DefaultDelegate();
}
