/*
 * Shows a directional light as one reduced marker at the tip of its direction vector from the
 * origin, and moves that marker to the light's current direction on refresh.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media.Media3D;

namespace Dalrovio.UI.NavigationElements
{
    internal class DirectionalLightViewModel : IndicatorLightViewModelBase<DirectionalLight>
    {
        private readonly LightIndicator _directionIndicator;

        public DirectionalLightViewModel(DirectionalLight light, Viewport3D viewport3D)
            : base(light, viewport3D)
        {
            // A directional light has no position: its reduced-size marker stands where the
            // direction reaches from the origin.
            _directionIndicator = new LightIndicator(viewport3D, true, (Point3D)light.Direction);
        }

        protected override IEnumerable<LightIndicator> Indicators
        {
            get { yield return _directionIndicator; }
        }

        protected override void RefreshIndicatorsPosition()
        {
            // The cast keeps the components: a direction of (0, -1, 0) puts the marker at the
            // point (0, -1, 0).
            _directionIndicator.Position = (Point3D)Light.Direction;
        }
    }
}
