/*
 * Shifts a light's position along one world axis per call through the step overrides, and exposes
 * the current position as the coordinates to show.
 */
using System.Windows.Media.Media3D;

namespace Dalrovio.UI.NavigationElements
{
    /// <summary>
    /// Moves a point or spot light. Reset puts back the position the light had when this was made.
    /// </summary>
    internal class PointLightPositionViewModel : XyzControlViewModelBase
    {
        /// <summary>
        /// PointLightBase covers both point and spot lights, so this one class serves either kind.
        /// </summary>
        private readonly PointLightBase _light;
        private readonly Point3D _stockPosition;

        public PointLightPositionViewModel(PointLightBase light)
        {
            _light = light;
            _stockPosition = light.Position;
        }

        protected override void ApplyXMovement(double step)
        {
            // A step of 0.5 moves (1, 2, 3) to (1.5, 2, 3); the other two axes stay as they were.
            _light.Position += new Vector3D(step, 0, 0);
        }

        protected override void ApplyYMovement(double step)
        {
            _light.Position += new Vector3D(0, step, 0);
        }

        protected override void ApplyZMovement(double step)
        {
            _light.Position += new Vector3D(0, 0, step);
        }

        protected override void Reset()
        {
            _light.Position = _stockPosition;
        }

        protected override Point3D RawCoords
        {
            get { return _light.Position; }
        }
    }
}
