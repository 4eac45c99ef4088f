/*
 * Presents a spot light as a position control plus two markers, one at the light and one a
 * direction vector ahead of it. The markers are re-placed from the light whenever the position
 * control reports a change, so they follow moves made through it.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media.Media3D;

namespace Dalrovio.UI.NavigationElements
{
    internal class SpotLightViewModel : IndicatorLightViewModelBase<SpotLight>
    {
        private readonly LightIndicator _positionIndicator;
        private readonly LightIndicator _directionIndicator;
        private readonly PointLightPositionViewModel _pointLightPositionViewModel;

        public PointLightPositionViewModel PositionViewModel
        {
            get { return _pointLightPositionViewModel; }
        }

        public SpotLightViewModel(SpotLight light, Viewport3D viewport3D)
            : base(light, viewport3D)
        {
            _pointLightPositionViewModel = new PointLightPositionViewModel(light);
            // The position control writes Light.Position directly, so this handler re-places both
            // markers each time it raises ValueChanged.
            _pointLightPositionViewModel.ValueChanged += (s, e) => RefreshIndicatorsPosition();
            // A full-size marker where the light is, and a reduced one a direction vector ahead of
            // it, which shows where the light points.
            _positionIndicator = new LightIndicator(viewport3D, false, light.Position);
            _directionIndicator = new LightIndicator(viewport3D, true, light.Position + light.Direction);
        }

        protected override IEnumerable<LightIndicator> Indicators
        {
            get
            {
                yield return _positionIndicator;
                yield return _directionIndicator;
            }
        }

        protected override void RefreshIndicatorsPosition()
        {
            _positionIndicator.Position = Light.Position;
            // Position (0, 5, 0) with direction (0, -1, 0) puts the second marker at (0, 4, 0).
            _directionIndicator.Position = Light.Position + Light.Direction;
        }
    }
}
