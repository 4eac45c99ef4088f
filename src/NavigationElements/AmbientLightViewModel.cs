using System.Windows.Media.Media3D;

namespace Dalrovio.UI.NavigationElements
{
    /// <summary>
    /// An ambient light has no position or direction, so it can only be switched off and on.
    /// </summary>
    internal class AmbientLightViewModel : LightViewModelBase<AmbientLight>
    {
        public AmbientLightViewModel(AmbientLight light)
            : base(light)
        {
        }
    }
}
