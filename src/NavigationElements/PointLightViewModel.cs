/*
 * Ties a point light to a position editor and a full-size sphere indicator. Each position change
 * from the editor moves the indicator to the light's current position.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media.Media3D;

namespace Dalrovio.UI.NavigationElements
{
    internal class PointLightViewModel : IndicatorLightViewModelBase<PointLight>
    {
        private readonly LightIndicator _positionIndicator;
        private readonly PointLightPositionViewModel _pointLightPositionViewModel;

        public PointLightPositionViewModel PositionViewModel
        {
            get { return _pointLightPositionViewModel; }
        }

        public PointLightViewModel(PointLight light, Viewport3D viewport3D)
            : base(light, viewport3D)
        {
            _pointLightPositionViewModel = new PointLightPositionViewModel(light);
            // Without this handler, the sphere would stay where it was when the editor moved the
            // light.
            _pointLightPositionViewModel.ValueChanged += (s, e) => RefreshIndicatorsPosition();
            _positionIndicator = new LightIndicator(viewport3D, false, light.Position);
        }

        protected override IEnumerable<LightIndicator> Indicators
        {
            // The single indicator, which the base shows, hides, refreshes and removes.
            get { yield return _positionIndicator; }
        }

        protected override void RefreshIndicatorsPosition()
        {
            _positionIndicator.Position = Light.Position;
        }
    }
}
