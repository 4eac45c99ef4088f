/*
 * Non-generic base for light view models, whose Cleanup does nothing unless overridden.
 */
namespace Dalrovio.UI.NavigationElements
{
    internal abstract class LightViewModel
    {
        internal virtual void Cleanup()
        {
        }
    }
}
